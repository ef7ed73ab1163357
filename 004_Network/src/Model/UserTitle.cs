/*
 * Maps one row of the yellUser-like userTitle table to a title id, a name and a new flag, and
 * moves it between four shapes: a loose dictionary read by createUserTitle, schema and column
 * lists handed to ModelBase, a Hashtable read back in deserialize, and a plain dictionary from
 * createTable. Every column is declared as TEXT and both numbers travel as decimal strings, so the
 * strings serialize writes are the ones deserialize parses.
 */
using System;
using System.Collections.Generic;

using System.Collections;
using ModelsUtil;

using UnityLibs;

namespace Model
{
    public class UserTitle : ModelBase
    {
        public override string TableName { get { return Constants.TableName; } }
        public UserTitle() { }


        public static class Constants
        {
            public const string TableName = "userTitle";
        }

        public long TitleId { get; set; }
        public string Name { get; set; }
        public long IsNew { get; set; }

        public static UserTitle createUserTitle(IDictionary<string, object> param)
        {
            var self = new UserTitle();
            // A null lookup result becomes 0 here and an empty name below, through Convert; a
            // non-numeric value throws FormatException.
            self.TitleId = Convert.ToInt64(param.TryGetValue("title_id"));
            self.Name = Convert.ToString(param.TryGetValue("name"));
            self.IsNew = Convert.ToInt64(param.TryGetValue("is_new"));
            return self;
        }

        
        /// <summary>
        /// Declares the three columns, all as TEXT, in the same order serialize writes them.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var list = new List<Schema>();
            list.Add(new Schema(Schema.Type_String, "title_id"));
            list.Add(new Schema(Schema.Type_String, "name"));
            list.Add(new Schema(Schema.Type_String, "is_new"));
            base.setSchema(list);
        }

        public override List<Column> serialize()
        {
            
            var column = new List<Column>();
            column.Add(new Column("title_id", TitleId.ToString()));
            column.Add(new Column("name", Name));
            column.Add(new Column("is_new", IsNew.ToString()));
            return base.serialize(column);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            // Each value must be a string: any other stored type throws InvalidCastException, and
            // a missing or non-numeric id makes Int64.Parse throw.
            TitleId = Int64.Parse(((String)param["title_id"]));
            Name = (String)param["name"];
            IsNew = Int64.Parse(((String)param["is_new"]));
        }


        /// <summary>
        /// Gives the same keys and string values as serialize, but as a bare dictionary; TitleId 7
        /// and IsNew 1 become "7" and "1".
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var table = new Dictionary<string, object>();
            table.Add("title_id", TitleId.ToString());
            table.Add("name", Name);
            table.Add("is_new", IsNew.ToString());
            return table;
        }

    }
}
