/*
 * Holds one row of the enemy_exp master table: id, group number, level, Exp and TotalExp as long,
 * the stats Hp, Atk, Def, Mdef and Speed as double, and the dates as strings. An EnemyExp model or
 * a dictionary keyed by snake_case column names fills it, with each constructor delegating to the
 * matching Parse overload so both sources set the same properties. The IParsedMasterModel members
 * are explicit and are reached only through that interface. The UpdateDate setter stores a parsed
 * DateTime beside the raw string for GetParsedUpdateDate.
 */
namespace Model.Master
{
    /// <summary>
    /// EnemyExp
    /// </summary>
    public class ParsedEnemyExp : Model.Master.Interfaces.IParsedMasterModel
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
        /// Starts null; the setter compares against it before parsing.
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
                // A repeated string is not parsed again, and a first assignment of null leaves the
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
        /// Returns the DateTime cached when UpdateDate last changed, not a fresh parse.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Numeric properties stay 0 and strings null until Parse runs.
        /// </summary>
        public ParsedEnemyExp() { }

        public ParsedEnemyExp(EnemyExp model)
        {
            Parse(model);
        }

        public ParsedEnemyExp(System.Collections.IDictionary param)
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
                // Visible only through an IParsedMasterModel reference.
                return "enemy_exp";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // Throws InvalidCastException when handed any other IModel type.
            Parse((EnemyExp)model);
        }

        public void Parse(EnemyExp model)
        {
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
            Level = ModelsUtil.ModelsHelper.ToInt64(model.Level);
            Exp = ModelsUtil.ModelsHelper.ToInt64(model.Exp);
            // TotalExp is copied from its own field, not summed from Exp values in this class.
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
            // Each lookup is cast to string before conversion; a non-string value throws
            // InvalidCastException, while a null entry reaches ModelsHelper as null.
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
            // Assigned through the setter, which refreshes the cached DateTime when the string
            // differs.
            UpdateDate = (string)param["update_date"];
        }
    }
}
