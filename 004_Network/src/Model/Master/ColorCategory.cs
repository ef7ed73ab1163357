/*
 * Maps one row of the color_category table, ten TEXT columns with id as primary key, to a typed
 * object and back. The static factory accepts a dictionary with values of any type and turns each
 * into a string. deserialize accepts a Hashtable whose values must already be strings. serialize
 * and createTable export the same fields as a Column list or a plain dictionary. setSchema, the
 * two readers and the two writers each repeat the column keys in the same order, so every change
 * to a column has to be made in all of them.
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
    /// The four colour channels are plain strings like every other column; no member here checks a
    /// range or turns them into numbers.
    /// </summary>
    public class ColorCategory : ModelBaseForMaster
    {
        
        public ColorCategory()
        {
        }
        
        public static class Constants
        {
            /// <summary>
            /// Same literal as the TableName override; the two must stay equal.
            /// </summary>
            public const string TableName = "color_category";
        }
        
        public override string TableName
        {
            get
            {
                return "color_category";
            }
        }
        
        public string Id { get; set; }

        public string Category { get; set; }

        public string Name { get; set; }

        public string Red { get; set; }

        public string Green { get; set; }

        public string Blue { get; set; }

        public string Alpha { get; set; }

        public string DeleteFlg { get; set; }

        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }

        /// <summary>
        /// Each value passes through Convert.ToString with the current culture. A boxed 255 under
        /// "red" becomes "255", but a double 0.5 under "alpha" becomes "0.5" or "0,5" depending on
        /// that culture, and a null lookup becomes an empty string.
        /// </summary>
        public static ColorCategory createColorCategory(IDictionary<string, object> param)
        {
            ColorCategory model = new ColorCategory();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.Category = Convert.ToString(ModelsHelper.TryGetValue(param, "category"));
            model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
            model.Red = Convert.ToString(ModelsHelper.TryGetValue(param, "red"));
            model.Green = Convert.ToString(ModelsHelper.TryGetValue(param, "green"));
            model.Blue = Convert.ToString(ModelsHelper.TryGetValue(param, "blue"));
            model.Alpha = Convert.ToString(ModelsHelper.TryGetValue(param, "alpha"));
            model.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
        
        /// <summary>
        /// Declares all ten columns as TEXT, the channels included, and gives the list to the base
        /// class.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> colums = new List<Schema>();
            // id is the only column marked as primary key; the rest carry no attribute.
            colums.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            colums.Add(new Schema("TEXT", "category"));
            colums.Add(new Schema("TEXT", "name"));
            colums.Add(new Schema("TEXT", "red"));
            colums.Add(new Schema("TEXT", "green"));
            colums.Add(new Schema("TEXT", "blue"));
            colums.Add(new Schema("TEXT", "alpha"));
            colums.Add(new Schema("TEXT", "delete_flg"));
            colums.Add(new Schema("TEXT", "insert_date"));
            colums.Add(new Schema("TEXT", "update_date"));
            base.setSchema(colums);
        }

        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> colums = new List<UnityLibs.Column>();
            // Only the column name and value vary; both enum arguments are None on every entry.
            colums.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("category", Category, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("name", Name, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("red", Red, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("green", Green, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("blue", Blue, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("alpha", Alpha, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("delete_flg", DeleteFlg, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            return base.serialize(colums);
        }

        /// <summary>
        /// The casts need each value to be a string or null. A key absent from the Hashtable leaves
        /// the property null, and a boxed number such as 255 throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            Category = (string)param["category"];
            Name = (string)param["name"];
            Red = (string)param["red"];
            Green = (string)param["green"];
            Blue = (string)param["blue"];
            Alpha = (string)param["alpha"];
            DeleteFlg = (string)param["delete_flg"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Keys are distinct literals, so Add cannot throw on a duplicate; a null property is
        /// stored as a null value.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", Id);
            dic.Add("category", Category);
            dic.Add("name", Name);
            dic.Add("red", Red);
            dic.Add("green", Green);
            dic.Add("blue", Blue);
            dic.Add("alpha", Alpha);
            dic.Add("delete_flg", DeleteFlg);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            return dic;
        }
    }
}
