/*
 * Holds one row of the enemy_pattern master table, which pairs an enemy condition id with an enemy
 * action id, plus a delete flag and creation and update dates. The row comes from an EnemyPattern
 * model or from a dictionary keyed by snake_case column names. Both constructors delegate to Parse
 * overloads that set the same six properties, and the UpdateDate setter caches a parsed DateTime
 * for GetParsedUpdateDate.
 */
namespace Model.Master
{
    /// <summary>
    /// EnemyPattern
    /// </summary>
    public class ParsedEnemyPattern : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Id
        /// 
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// EnemyConditionId
        /// 敵が条件を満たしているか判定
        /// </summary>
        public long EnemyConditionId { get; set; }

        /// <summary>
        /// EnemyActionId
        /// 行動
        /// </summary>
        public long EnemyActionId { get; set; }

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
        /// Null at first; the setter's inequality test compares against it.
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
                // Parses only on a change, so assigning null to a fresh object leaves the cached
                // date at default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the cached value set by UpdateDate.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// All ids stay 0 and strings null until a Parse overload runs.
        /// </summary>
        public ParsedEnemyPattern() { }

        public ParsedEnemyPattern(EnemyPattern model)
        {
            Parse(model);
        }

        public ParsedEnemyPattern(System.Collections.IDictionary param)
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
                return "enemy_pattern";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Throws InvalidCastException for any IModel that is not an EnemyPattern.
            Parse((EnemyPattern)model);
        }

        public void Parse(EnemyPattern model)
        {
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            // The condition and action ids are only stored as long; no lookup of those rows
            // happens here.
            EnemyConditionId = ModelsUtil.ModelsHelper.ToInt64(model.EnemyConditionId);
            EnemyActionId = ModelsUtil.ModelsHelper.ToInt64(model.EnemyActionId);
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
            // Values are cast to string before conversion; a non-string entry throws
            // InvalidCastException.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            EnemyConditionId = ModelsUtil.ModelsHelper.ToInt64((string)param["enemy_condition_id"]);
            EnemyActionId = ModelsUtil.ModelsHelper.ToInt64((string)param["enemy_action_id"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Set through the property so the cached DateTime follows this column.
            UpdateDate = (string)param["update_date"];
        }
    }
}
