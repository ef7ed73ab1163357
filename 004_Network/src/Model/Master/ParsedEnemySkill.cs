/*
 * Holds one row of the enemy_skill master table, linking an enemy id to a skill id at a given
 * level, with a delete flag and dates. Rows come from an EnemySkill model or from a dictionary
 * keyed by snake_case column names. Both constructors hand their argument to the matching Parse
 * overload, which sets the same properties either way. The UpdateDate setter keeps a parsed
 * DateTime that GetParsedUpdateDate returns.
 */
namespace Model.Master
{
    /// <summary>
    /// EnemySkill
    /// </summary>
    public class ParsedEnemySkill : Model.Master.Interfaces.IParsedMasterModel
    {
        /// <summary>
        /// Id
        /// 
        /// </summary>
        public long Id { get; set; }

        /// <summary>
        /// EnemyId
        /// 
        /// </summary>
        public long EnemyId { get; set; }

        /// <summary>
        /// SkillId
        /// 
        /// </summary>
        public long SkillId { get; set; }

        /// <summary>
        /// Level
        /// 
        /// </summary>
        public long Level { get; set; }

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
        /// Null at first; the setter compares new values against it.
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
                // A repeated string skips parsing, and assigning null to a fresh object leaves the
                // cached date at default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the DateTime cached by the setter.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Fields stay 0 or null until Parse is called.
        /// </summary>
        public ParsedEnemySkill() { }

        public ParsedEnemySkill(EnemySkill model)
        {
            Parse(model);
        }

        public ParsedEnemySkill(System.Collections.IDictionary param)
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
                // Exposed only through an IParsedMasterModel reference.
                return "enemy_skill";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // An IModel of any other type throws InvalidCastException here.
            Parse((EnemySkill)model);
        }

        public void Parse(EnemySkill model)
        {
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            EnemyId = ModelsUtil.ModelsHelper.ToInt64(model.EnemyId);
            SkillId = ModelsUtil.ModelsHelper.ToInt64(model.SkillId);
            // Level is converted with ToInt64 like the ids.
            Level = ModelsUtil.ModelsHelper.ToInt64(model.Level);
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
            // Entries are cast to string before conversion; a non-string value throws
            // InvalidCastException.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            EnemyId = ModelsUtil.ModelsHelper.ToInt64((string)param["enemy_id"]);
            SkillId = ModelsUtil.ModelsHelper.ToInt64((string)param["skill_id"]);
            Level = ModelsUtil.ModelsHelper.ToInt64((string)param["level"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Set through the property so the cached DateTime follows this column.
            UpdateDate = (string)param["update_date"];
        }
    }
}
