/*
 * Holds one row of the enemy_drop master table in typed form. Ids, category and type codes, count,
 * enchant codes, weight and the delete flag become long, EnchantValue becomes double, and the two
 * date columns stay strings. A row is read from an EnemyDrop model or from a dictionary keyed by
 * snake_case column names; each constructor hands its argument to the matching Parse overload, and
 * both overloads set the same properties. Code holding the object as IParsedMasterModel reaches
 * the table name and a generic Parse through explicit interface members, and assigning UpdateDate
 * caches its DateTime form for GetParsedUpdateDate.
 */
namespace Model.Master
{
    /// <summary>
    /// EnemyDrop
    /// </summary>
    public class ParsedEnemyDrop : Model.Master.Interfaces.IParsedMasterModel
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
        /// Category
        /// 
        /// </summary>
        public long Category { get; set; }

        /// <summary>
        /// Type
        /// 
        /// </summary>
        public long Type { get; set; }

        /// <summary>
        /// ObjectId
        /// 
        /// </summary>
        public long ObjectId { get; set; }

        /// <summary>
        /// Count
        /// 
        /// </summary>
        public long Count { get; set; }

        /// <summary>
        /// EnchantType
        /// 
        /// </summary>
        public long EnchantType { get; set; }

        /// <summary>
        /// EnchantValueType
        /// 
        /// </summary>
        public long EnchantValueType { get; set; }

        /// <summary>
        /// EnchantValue
        /// 
        /// </summary>
        public double EnchantValue { get; set; }

        /// <summary>
        /// Weight
        /// 
        /// </summary>
        public long Weight { get; set; }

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
        /// Backing string for UpdateDate; it starts null, which the setter's change test depends
        /// on.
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
                // Skips reparsing when the same string is assigned again; since the field starts
                // null, assigning null first leaves parsed_updateDate_ at default(DateTime).
                if (updateDate_ != value)
                {
                    updateDate_ = value;
                    // Keeps the cached DateTime in step with the string; InsertDate gets no such
                    // cached form.
                    parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
                }
            }
        }

        private System.DateTime parsed_updateDate_;
        /// <summary>
        /// Returns the value cached by the setter and does no parsing itself; before any non-null
        /// date is assigned it is default(DateTime), 0001-01-01 00:00:00.
        /// </summary>
        public System.DateTime GetParsedUpdateDate()
        {
            return parsed_updateDate_;
        }
        #region Constructor
        /// <summary>
        /// Leaves numeric properties at 0 and strings null until a Parse overload is called.
        /// </summary>
        public ParsedEnemyDrop() { }

        public ParsedEnemyDrop(EnemyDrop model)
        {
            Parse(model);
        }

        public ParsedEnemyDrop(System.Collections.IDictionary param)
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
                // Explicit implementation, so this name is visible only through an
                // IParsedMasterModel reference.
                return "enemy_drop";
            }
        }

        /// <summary>
        /// MasterDataTableManager.Delegates.InitAllMasterデリゲートから呼ぶ
        /// </summary>
        /// <param name="model"></param>
        void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model)
        {
            // The cast throws InvalidCastException for any other IModel type; a null model passes
            // the cast and then fails on the first member access inside Parse.
            Parse((EnemyDrop)model);
        }

        public void Parse(EnemyDrop model)
        {
            // Numeric fields go through ModelsHelper conversion, while InsertDate and UpdateDate
            // are copied as given.
            Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
            EnemyId = ModelsUtil.ModelsHelper.ToInt64(model.EnemyId);
            Category = ModelsUtil.ModelsHelper.ToInt64(model.Category);
            Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
            ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
            Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
            EnchantType = ModelsUtil.ModelsHelper.ToInt64(model.EnchantType);
            EnchantValueType = ModelsUtil.ModelsHelper.ToInt64(model.EnchantValueType);
            EnchantValue = ModelsUtil.ModelsHelper.ToDouble(model.EnchantValue);
            Weight = ModelsUtil.ModelsHelper.ToInt64(model.Weight);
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
            // Each entry is cast to string first, so a value stored as another object type throws
            // InvalidCastException; a null entry casts to null and is passed on to ModelsHelper.
            Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
            EnemyId = ModelsUtil.ModelsHelper.ToInt64((string)param["enemy_id"]);
            Category = ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
            Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
            ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
            Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
            EnchantType = ModelsUtil.ModelsHelper.ToInt64((string)param["enchant_type"]);
            EnchantValueType = ModelsUtil.ModelsHelper.ToInt64((string)param["enchant_value_type"]);
            EnchantValue = ModelsUtil.ModelsHelper.ToDouble((string)param["enchant_value"]);
            Weight = ModelsUtil.ModelsHelper.ToInt64((string)param["weight"]);
            DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
            InsertDate = (string)param["insert_date"];
            // Goes through the setter, so the cached DateTime is refreshed from this column.
            UpdateDate = (string)param["update_date"];
        }
    }
}
