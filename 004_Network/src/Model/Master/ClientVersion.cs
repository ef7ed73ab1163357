/*
 * Maps one row of the client_version table, six TEXT columns with id as primary key, to a typed
 * object and back. Rows come in through the static factory from a loose dictionary, or through
 * deserialize from a Hashtable. They go out through serialize as a Column list, or through
 * createTable as a plain dictionary. The same snake_case keys appear in setSchema and in all four
 * conversions, so renaming a column means changing every copy.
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
    /// The three version fields are kept as the raw text received; nothing in this class parses or
    /// compares them.
    /// </summary>
    public class ClientVersion : ModelBaseForMaster
    {
        
        public ClientVersion()
        {
        }
        
        public static class Constants
        {
            /// <summary>
            /// Must stay equal to the TableName override, which returns the same literal for an
            /// instance.
            /// </summary>
            public const string TableName = "client_version";
        }
        
        public override string TableName
        {
            get
            {
                return "client_version";
            }
        }
        
        public string Id { get; set; }

        public string MinVer { get; set; }

        public string CurrentReleaseVer { get; set; }

        public string NextReleaseVer { get; set; }

        public string InsertDate { get; set; }

        public string UpdateDate { get; set; }

        /// <summary>
        /// Every value goes through Convert.ToString with the current culture. A boxed 2 under
        /// "min_ver" becomes "2", a double 1.5 may come out as "1.5" or "1,5", and a null lookup
        /// becomes an empty string.
        /// </summary>
        public static ClientVersion createClientVersion(IDictionary<string, object> param)
        {
            ClientVersion model = new ClientVersion();
            model.Id = Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
            model.MinVer = Convert.ToString(ModelsHelper.TryGetValue(param, "min_ver"));
            model.CurrentReleaseVer = Convert.ToString(ModelsHelper.TryGetValue(param, "current_release_ver"));
            model.NextReleaseVer = Convert.ToString(ModelsHelper.TryGetValue(param, "next_release_ver"));
            model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
            model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
            return model;
        }
        
        /// <summary>
        /// The base class receives the list built here, in the same column order that serialize and
        /// createTable use.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> colums = new List<Schema>();
            colums.Add(new Schema("TEXT", "id", Schema.Attribute.Primary_Key));
            colums.Add(new Schema("TEXT", "min_ver"));
            colums.Add(new Schema("TEXT", "current_release_ver"));
            colums.Add(new Schema("TEXT", "next_release_ver"));
            colums.Add(new Schema("TEXT", "insert_date"));
            colums.Add(new Schema("TEXT", "update_date"));
            base.setSchema(colums);
        }

        public override List<UnityLibs.Column> serialize()
        {
            List<UnityLibs.Column> colums = new List<UnityLibs.Column>();
            colums.Add(new UnityLibs.Column("id", Id, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("min_ver", MinVer, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("current_release_ver", CurrentReleaseVer, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("next_release_ver", NextReleaseVer, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("insert_date", InsertDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            colums.Add(new UnityLibs.Column("update_date", UpdateDate, UnityLibs.Column.ConditionType.None, UnityLibs.Column.ConjuctionType.None));
            return base.serialize(colums);
        }

        /// <summary>
        /// Casting instead of converting means each value must be a string or null. A missing key
        /// gives null, while a boxed number throws InvalidCastException.
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = (string)param["id"];
            MinVer = (string)param["min_ver"];
            CurrentReleaseVer = (string)param["current_release_ver"];
            NextReleaseVer = (string)param["next_release_ver"];
            InsertDate = (string)param["insert_date"];
            UpdateDate = (string)param["update_date"];
        }

        /// <summary>
        /// Keys are distinct literals, so Add never throws on a duplicate; null properties are
        /// stored as null values.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> dic = new Dictionary<string, object>();
            dic.Add("id", Id);
            dic.Add("min_ver", MinVer);
            dic.Add("current_release_ver", CurrentReleaseVer);
            dic.Add("next_release_ver", NextReleaseVer);
            dic.Add("insert_date", InsertDate);
            dic.Add("update_date", UpdateDate);
            return dic;
        }
    }
}
