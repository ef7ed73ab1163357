/*
 * Maps one row of the constant_property table, seven TEXT columns with id as primary key, to a
 * typed object and back. Rows enter through the static factory from a loose dictionary, or through
 * deserialize from a Hashtable. They leave through serialize as a Column list, or through
 * createTable as a plain dictionary. The column keys are repeated in setSchema and in all four
 * conversions, so each copy must be kept in step with the others.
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
    /// Value is stored as text whatever it represents; nothing here converts it, so any typed
    /// reading is left to callers.
    /// </summary>
    public class ConstantProperty : ModelBaseForMaster
    {
        
        public ConstantProperty()
        {
        }
        
        public static class Constants
        {
            /// <summary>
            /// Must match the TableName override, which returns the same literal for an instance.
            /// </summary>
            public const string TableName = "constant_property";
        }
        
        public override string TableName
        {
            get
            {
                return "constant_property";
            }
        }
        
        public string Id { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }

        public string Memo { get; set; }

        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }

        /// <summary>
        /// Convert.ToString lets any value type through. A boxed 10 under "value" becomes "10", a
        /// double is formatted with the current culture, and a null lookup becomes an empty string
        /// instead of null.
        /// </summary>
        public static ConstantProperty createConstantProperty(IDictionary<string, object> param)
        {
            ConstantProperty model = new ConstantProperty();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.Value = Convert.ToString(ModelsHelper.TryGetValue(param, "value"));
            model.Memo = Convert.ToString(ModelsHelper.TryGetValue(param, "memo"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
        
        /// <summary>
        /// Builds the seven columns in the order that serialize and createTable also use, and
        /// passes them to the base class.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> colums = new List<Schema>();
            colums.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            colums.Add(new Schema("TEXT", "category"));
            colums.Add(new Schema("TEXT", "name"));
            colums.Add(new Schema("TEXT", "value"));
            colums.Add(new Schema("TEXT", "memo"));
            colums.Add(new Schema("TEXT", "insert_date"));
            colums.Add(new Schema("TEXT", "update_date"));
            base.setSchema(colums);
        }

        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> colums = new List<UnityLibs.Column>();
            colums.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("category", Category, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("name", Name, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("value", Value, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("memo", Memo, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            return base.serialize(colums);
        }

        /// <summary>
        /// Uses a cast, not a conversion. A missing key leaves the property null, and a non-string
        /// value such as a boxed 10 throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            Category = (string)param["category"];
            Name = (string)param["name"];
            Value = (string)param["value"];
            Memo = (string)param["memo"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Distinct literal keys mean Add never throws on a duplicate; null properties become null
        /// values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", Id);
            dic.Add("category", Category);
            dic.Add("name", Name);
            dic.Add("value", Value);
            dic.Add("memo", Memo);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            return dic;
        }
    }
}
