/*
 * Maps one row of the yellUser table to a user id and a name, and converts it between a loose
 * dictionary, the schema and column lists passed to ModelBase, a Hashtable read in deserialize,
 * and a plain dictionary. Both columns are declared TEXT, so the id is stored as a decimal string
 * and parsed back on read.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using ModelsUtil;

using UnityLibs;

namespace Model
{
    public class YellUser : ModelBase
    {
        public override string TableName { get { return Constants.TableName; } }
        public YellUser() { }


        public static class Constants
        {
            public const string TableName = "yellUser";
        }

        public long UserId { get; set; }
        public string Name { get; set; }

        public static YellUser createYellUser(IDictionary<string, object> param)
        {
            var self = new YellUser();
            // Convert turns a null lookup result into 0 for the id and an empty string for the
            // name; a non-numeric id throws FormatException.
            self.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
            self.Name = Convert.ToString(param.TryGetValue("name"));
            return self;
        }

        
        /// <summary>
        /// Column order here matches the order serialize and createTable write.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var list = new List<Schema>();
            list.Add(new Schema(Schema.Type_String, "user_id"));
            list.Add(new Schema(Schema.Type_String, "name"));
            base.setSchema(list);
        }

        public override List<Column> serialize()
        {
            
            var column = new List<Column>();
            column.Add(new Column("user_id", UserId.ToString()));
            column.Add(new Column("name", Name));
            return base.serialize(column);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            // The id must arrive as a numeric string; a missing key gives null and Int64.Parse
            // throws, while another value type fails the cast.
            UserId = Int64.Parse(((String)param["user_id"]));
            Name = (String)param["name"];
        }


        /// <summary>
        /// UserId 42 and name "a" give { "user_id": "42", "name": "a" }.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("user_id", UserId.ToString());
            table.Add("name", Name);
            return table;
        }

    }
}
