/*
 * Holds one row of the result_code master table as ten string properties and moves it between four
 * shapes: a loosely typed map (createResultCode), the column list passed to the base class
 * (serialize), a Hashtable read back (deserialize) and a plain dictionary (createTable). setSchema
 * declares the same ten columns, all TEXT with id as the primary key. createIndexSql adds a unique
 * index on result_code after the base class's own index statements. The snake_case column names
 * are repeated in every method, so adding or renaming a column means editing all of them together.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
    public class ResultCode : ModelBaseForMaster
    {
        /// <summary>
        /// Must equal Constants.TableName below; this property serves instances and the constant
        /// serves code that has none.
        /// </summary>
        public override string TableName { get { return "result_code"; } }

        public string Id { get; set; }
        /// <summary>
        /// Called ResultCodeData because C# forbids a member with the same name as its enclosing
        /// class; it maps to the result_code column.
        /// </summary>
        public string ResultCodeData { get; set; }
        public string Name { get; set; }
        public string Action { get; set; }
        public string MessageId { get; set; }
        public string DisplayMessage { get; set; }
        public string Memo { get; set; }
        public string DeleteFlg { get; set; }
        public string InsertDate { get; set; }
        public string UpdateDate { get; set; }

        /// <summary>
        /// Keys are column names, not property names. Each value goes through
        /// ModelsHelper.TryGetValue and then Convert.ToString, so a numeric 404 becomes the string
        /// "404" instead of failing as a cast would.
        /// </summary>
        public static ResultCode createResultCode(IDictionary<string, object> param)
        {
            ResultCode ret;
            ret = new ResultCode();
            ret.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id")); 
            ret.ResultCodeData = System.Convert.ToString(ModelsHelper.TryGetValue(param, "result_code")); 
            ret.Name = System.Convert.ToString(ModelsHelper.TryGetValue(param, "name")); 
            ret.Action = System.Convert.ToString(ModelsHelper.TryGetValue(param, "action")); 
            ret.MessageId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "message_id")); 
            ret.DisplayMessage = System.Convert.ToString(ModelsHelper.TryGetValue(param, "display_message")); 
            ret.Memo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "memo")); 
            ret.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg")); 
            ret.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date")); 
            ret.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date")); 
             
            return ret;
        }

        /// <summary>
        /// Every column is declared TEXT, so numeric-looking values such as id or message_id are
        /// kept as strings; these names must equal those used in serialize, deserialize and
        /// createTable.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var schemas = new List<Schema> 
            { 
                new Schema("TEXT", "id", Schema.Attribute.Primary_Key), 
                new Schema("TEXT", "result_code"), 
                new Schema("TEXT", "name"), 
                new Schema("TEXT", "action"), 
                new Schema("TEXT", "message_id"), 
                new Schema("TEXT", "display_message"), 
                new Schema("TEXT", "memo"), 
                new Schema("TEXT", "delete_flg"), 
                new Schema("TEXT", "insert_date"), 
                new Schema("TEXT", "update_date"), 
            };

            base.setSchema(schemas);
        }

        public override List<UnityLibs.Column> serialize()
        {
            var columns = new List<UnityLibs.Column>{ 
                new UnityLibs.Column("id", Id), 
                new UnityLibs.Column("result_code", ResultCodeData), 
                new UnityLibs.Column("name", Name), 
                new UnityLibs.Column("action", Action), 
                new UnityLibs.Column("message_id", MessageId), 
                new UnityLibs.Column("display_message", DisplayMessage), 
                new UnityLibs.Column("memo", Memo), 
                new UnityLibs.Column("delete_flg", DeleteFlg), 
                new UnityLibs.Column("insert_date", InsertDate), 
                new UnityLibs.Column("update_date", UpdateDate), 
            };
            return base.serialize(columns);
        }

        /// <summary>
        /// Base fields are read first. A missing key gives null from the Hashtable indexer and so a
        /// null property, but a value that is not a string, such as a boxed int, throws
        /// InvalidCastException here, unlike createResultCode, which converts.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param); 
            Id = (string)param["id"]; 
            ResultCodeData = (string)param["result_code"]; 
            Name = (string)param["name"]; 
            Action = (string)param["action"]; 
            MessageId = (string)param["message_id"]; 
            DisplayMessage = (string)param["display_message"]; 
            Memo = (string)param["memo"]; 
            DeleteFlg = (string)param["delete_flg"]; 
            InsertDate = (string)param["insert_date"]; 
            UpdateDate = (string)param["update_date"]; 
        }

        /// <summary>
        /// Returns a new dictionary each call; Add cannot hit a duplicate because the ten keys are
        /// distinct, and null property values are stored as null.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var ret = new Dictionary<string, object>();
            ret.Add("id", this.Id);
            ret.Add("result_code", this.ResultCodeData);
            ret.Add("name", this.Name);
            ret.Add("action", this.Action);
            ret.Add("message_id", this.MessageId);
            ret.Add("display_message", this.DisplayMessage);
            ret.Add("memo", this.Memo);
            ret.Add("delete_flg", this.DeleteFlg);
            ret.Add("insert_date", this.InsertDate);
            ret.Add("update_date", this.UpdateDate);
            return ret;
        }

        /// <summary>
        /// Runs lazily as an iterator, yielding the base class's statements first and then the
        /// unique index, so two rows sharing a result_code cannot both be stored; IF NOT EXISTS
        /// lets it run again on a database that already has the index.
        /// </summary>
        public override IEnumerable<string> createIndexSql()
        {
            foreach (var str in base.createIndexSql())
            {
                yield return str;
            }

            yield return new StringBuilder("CREATE UNIQUE INDEX IF NOT EXISTS unq_result_code ON ").Append(this.TableName).Append("('result_code');").ToString();
        }

        public static class Constants
        {
            public const string TableName = "result_code";
        }
    }
}
