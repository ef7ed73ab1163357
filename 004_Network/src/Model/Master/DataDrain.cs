/*
 * Maps one row of the data_drain table, nine TEXT columns with id as primary key, to a typed
 * object and back. The static factory builds one from a dictionary with values of any type.
 * deserialize fills one from a Hashtable whose values must already be strings. serialize and
 * createTable export the fields as a Column list or a plain dictionary. Each of these, plus
 * setSchema, repeats the column keys in the same order, so any column change must be made in all
 * of them.
 */
namespace Model.Master
{
    using ModelsUtil;
    using System;
    using System.CodeDom.Compiler;
    using System.Collections;
    using System.Collections.Generic;
    using UnityLibs;
    
    
    /// <summary>
    /// The three enchant fields are held as raw strings; no member here parses them or checks one
    /// against another.
    /// </summary>
    public class DataDrain : ModelBaseForMaster
    {
        
        public DataDrain()
        {
        }
        
        public static class Constants
        {
            /// <summary>
            /// Same literal as the TableName override; the two must stay equal.
            /// </summary>
            public const string TableName = "data_drain";
        }
        
        public override string TableName
        {
            get
            {
                return "data_drain";
            }
        }
        
        public string Id { get; set; }

        public string Name { get; set; }

        public string Caption { get; set; }

        public string EnchantType { get; set; }

        public string EnchantValueType { get; set; }

        public string EnchantValue { get; set; }

        public string DeleteFlg { get; set; }

        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }

        /// <summary>
        /// Every lookup goes through Convert.ToString. A boxed 20 under "enchant_value" becomes
        /// "20", a double 1.5 becomes "1.5" or "1,5" depending on the current culture, and a null
        /// lookup becomes an empty string.
        /// </summary>
        public static DataDrain createDataDrain(IDictionary<string, object> param)
        {
            DataDrain model = new DataDrain();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.Caption = Convert.ToString(ModelsHelper.TryGetValue(param, "caption"));
            model.EnchantType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_type"));
            model.EnchantValueType = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value_type"));
            model.EnchantValue = Convert.ToString(ModelsHelper.TryGetValue(param, "enchant_value"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
        
        /// <summary>
        /// Lists the nine columns in the order that serialize and createTable use and hands them to
        /// the base class.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> colums = new List<Schema>();
            // id is the only column given the primary key attribute; every other column is
            // declared without one.
            colums.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            colums.Add(new Schema("TEXT", "name"));
            colums.Add(new Schema("TEXT", "caption"));
            colums.Add(new Schema("TEXT", "enchant_type"));
            colums.Add(new Schema("TEXT", "enchant_value_type"));
            colums.Add(new Schema("TEXT", "enchant_value"));
            colums.Add(new Schema("TEXT", "delete_flg"));
            colums.Add(new Schema("TEXT", "insert_date"));
            colums.Add(new Schema("TEXT", "update_date"));
            base.setSchema(colums);
        }

        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> colums = new List<UnityLibs.Column>();
            // Only the name and value differ per entry; both enum arguments are None throughout.
            colums.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("name", Name, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("caption", Caption, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("enchant_type", EnchantType, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("enchant_value_type", EnchantValueType, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("enchant_value", EnchantValue, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("delete_flg", DeleteFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            return base.serialize(colums);
        }

        /// <summary>
        /// The casts demand string or null values. A key the Hashtable lacks leaves the property
        /// null, while a boxed 20 under "enchant_value" throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            Name = (string)param["name"];
            Caption = (string)param["caption"];
            EnchantType = (string)param["enchant_type"];
            EnchantValueType = (string)param["enchant_value_type"];
            EnchantValue = (string)param["enchant_value"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Keys are distinct literals, so Add cannot hit a duplicate; null properties are stored as
        /// null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", Id);
            dic.Add("name", Name);
            dic.Add("caption", Caption);
            dic.Add("enchant_type", EnchantType);
            dic.Add("enchant_value_type", EnchantValueType);
            dic.Add("enchant_value", EnchantValue);
            dic.Add("delete_flg", DeleteFlg);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            return dic;
        }
    }
}
