/*
 * Holds one row of the equipment_exp master table: id, group number, level, Exp and TotalExp as
 * long, the five stats Hp, Atk, Def, Mdef and Speed as double, plus the delete flag and dates. Its
 * layout and loading follow ParsedEnemyExp and differ only in type names and the table name, while
 * ParsedEquipment keeps its stats as long. An EquipmentExp model or a dictionary keyed by
 * snake_case column names fills it through two Parse overloads that set the same properties. The
 * UpdateDate setter caches a parsed DateTime.
 */
namespace Model.Master
{
    /// <summary>
    /// EquipmentExp
    /// </summary>
    public class ParsedEquipmentExp : Model.Master.Interfaces.IParsedMasterModel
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
        /// Level
        /// レベル
        /// </summary>
        public long Level { get; set; }

        /// <summary>
        /// Exp
        /// 経験値
        /// </summary>
        public long Exp { get; set; }

        /// <summary>
        /// TotalExp
        /// 経験値（累計）
        /// </summary>
        public long TotalExp { get; set; }

        /// <summary>
        /// Hp
        /// 体力
        /// </summary>
        public double Hp { get; set; }

        /// <summary>
        /// Atk
        /// 攻撃力
        /// </summary>
        public double Atk { get; set; }

        /// <summary>
        /// Def
        /// 防御力
        /// </summary>
        public double Def { get; set; }

        /// <summary>
        /// Mdef
        /// 魔法防御力
        /// </summary>
        public double Mdef { get; set; }

        /// <summary>
        /// Speed
        /// 素早さ
        /// </summary>
        public double Speed { get; set; }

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
        /// Null until first set; compared against in the setter.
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
                // A repeated string is not parsed again; assigning null to a fresh object leaves
                // the cached date at default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    // Keeps the DateTime cache in step with the string.
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the cached DateTime from the last changed UpdateDate.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Numbers stay 0 and strings null until a Parse overload runs.
        /// </summary>
        public ParsedEquipmentExp() { }

        public ParsedEquipmentExp(EquipmentExp model)
        {
            Parse(model);
        }

        public ParsedEquipmentExp(System.Collections.IDictionary param)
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
                // Only visible through an IParsedMasterModel reference.
                return "equipment_exp";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Any other IModel type throws InvalidCastException at this cast.
            Parse((EquipmentExp)model);
        }

        public void Parse(EquipmentExp model)
        {
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
            Level = ModelsUtil.ModelsHelper.ToInt64(model.Level);
            Exp = ModelsUtil.ModelsHelper.ToInt64(model.Exp);
            // TotalExp is copied from its own field, not derived from Exp here.
            TotalExp = ModelsUtil.ModelsHelper.ToInt64(model.TotalExp);
            Hp = ModelsUtil.ModelsHelper.ToDouble(model.Hp);
            Atk = ModelsUtil.ModelsHelper.ToDouble(model.Atk);
            Def = ModelsUtil.ModelsHelper.ToDouble(model.Def);
            Mdef = ModelsUtil.ModelsHelper.ToDouble(model.Mdef);
            Speed = ModelsUtil.ModelsHelper.ToDouble(model.Speed);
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
            // Each entry is cast to string first; a non-string value throws InvalidCastException,
            // and a null one reaches ModelsHelper as null.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
            Level = ModelsUtil.ModelsHelper.ToInt64((string)param["level"]);
            Exp = ModelsUtil.ModelsHelper.ToInt64((string)param["exp"]);
            TotalExp = ModelsUtil.ModelsHelper.ToInt64((string)param["total_exp"]);
            Hp = ModelsUtil.ModelsHelper.ToDouble((string)param["hp"]);
            Atk = ModelsUtil.ModelsHelper.ToDouble((string)param["atk"]);
            Def = ModelsUtil.ModelsHelper.ToDouble((string)param["def"]);
            Mdef = ModelsUtil.ModelsHelper.ToDouble((string)param["mdef"]);
            Speed = ModelsUtil.ModelsHelper.ToDouble((string)param["speed"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Goes through the setter, so the cached DateTime follows this column.
            UpdateDate = (string)param["update_date"];
        }
    }
}
