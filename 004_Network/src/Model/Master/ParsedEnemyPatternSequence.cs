/*
 * Holds one row of the enemy_pattern_sequence master table: a group number, an enemy pattern id
 * and a priority, plus a delete flag and dates. It is filled from an EnemyPatternSequence model or
 * from a dictionary keyed by snake_case column names, with each constructor calling the matching
 * Parse overload so both sources set the same properties. The table name and the IModel-based
 * Parse are explicit IParsedMasterModel members, and the UpdateDate setter caches a parsed
 * DateTime that GetParsedUpdateDate returns.
 */
namespace Model.Master
{
    /// <summary>
    /// EnemyPatternSequence
    /// </summary>
    public class ParsedEnemyPatternSequence : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Id
        /// 
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// GroupNo
        /// 
        /// </summary>
        public long GroupNo { get; set; }

        /// <summary>
        /// EnemyPatternId
        /// 
        /// </summary>
        public long EnemyPatternId { get; set; }

        /// <summary>
        /// Priority
        /// 
        /// </summary>
        public long Priority { get; set; }

        /// <summary>
        /// DeleteFlg
        /// 削除フラグ(0:未削除 1:削除済)
        /// </summary>
        public long DeleteFlg { get; set; }

        /// <summary>
        /// InsertDate
        /// 作成日時
        /// 
        /// </summary>
        public string InsertDate { get; set; }

        /// <summary>
        /// Starts null and is compared against in the setter.
        /// </summary>
        private string updateDate_;
        /// <summary>
        /// UpdateDate
        /// 更新日時
        /// 
        /// </summary>
        public string UpdateDate
        {
            get
            {
                return updateDate_;
            }
            set
            {
                // Parsing happens only on a changed string; a first null assignment leaves
                // parsed_updateDate_ at default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the cached value without reparsing.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Leaves numbers at 0 and strings null.
        /// </summary>
        public ParsedEnemyPatternSequence() { }

        public ParsedEnemyPatternSequence(EnemyPatternSequence model)
        {
            Parse(model);
        }

        public ParsedEnemyPatternSequence(System.Collections.IDictionary param)
        {
            Parse(param);
        }
        #endregion

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        string Model.Master.Interfaces.IParsedMasterModel.TableName
        {
            get
            {
                // Reachable only through an IParsedMasterModel reference.
                return "enemy_pattern_sequence";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Any other IModel type throws InvalidCastException at this cast.
            Parse((EnemyPatternSequence)model);
        }

        public void Parse(EnemyPatternSequence model)
        {
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
            EnemyPatternId = ModelsUtil.ModelsHelper.ToInt64(model.EnemyPatternId);
            // Priority is stored as read; this class does not sort or compare sequences by it.
            Priority = ModelsUtil.ModelsHelper.ToInt64(model.Priority);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
            InsertDate = model.InsertDate;
            UpdateDate = model.UpdateDate;
        }

        /// <summary>
        /// MasterDataParser.AllParse<T>から呼ばれます
        /// </summary>
        /// <param name="param"></param>
        public void Parse(System.Collections.IDictionary param)
        {
            // Every entry is cast to string before conversion, so a value of another type throws
            // InvalidCastException.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
            EnemyPatternId = ModelsUtil.ModelsHelper.ToInt64((string)param["enemy_pattern_id"]);
            // Converted the same way as in the model overload, through ToInt64.
            Priority = ModelsUtil.ModelsHelper.ToInt64((string)param["priority"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Set through the property so the cached DateTime updates.
            UpdateDate = (string)param["update_date"];
        }
    }
}
