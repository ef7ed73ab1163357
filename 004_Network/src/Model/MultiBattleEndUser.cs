/*
 * Holds one user's record at the end of a multi battle: id, name, rank, character form id, total
 * contribution, and a list of Contribute entries, each with a point and an action.
 * createMultiBattleEndUser builds it from a parsed response dictionary. serialize stores the
 * scalar fields as decimal strings and the contribution list as a JSON string in one TEXT column;
 * deserialize reverses that, and createTable returns the same layout as a dictionary. The nested
 * Contribute class converts one entry, writing numbers as strings that its deserialize parses
 * back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class MultiBattleEndUser : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        public long UserId { get; set; }

        public string UserName { get; set; }

        public long UserRank { get; set; }

        public long CharacterFormId { get; set; }

        /// <summary>
        /// 貢献度
        /// </summary>
        public long TotalContribute { get; set; }

        /// <summary>
        /// 貢献度のリスト
        /// </summary>
        public List<Contribute> ContributeList { get; set; }

        /// <summary>
        /// マルチバトルのユーザー毎の情報を格納する
        /// </summary>
        public MultiBattleEndUser()
        {
        }

        public static MultiBattleEndUser createMultiBattleEndUser(IDictionary<string, object> param)
        {
            var multiBattleEndUser = new MultiBattleEndUser();

            multiBattleEndUser.UserId = Convert.ToInt64(param.TryGetValue("user_id"));
            multiBattleEndUser.UserName = Convert.ToString(param.TryGetValue("user_name"));
            multiBattleEndUser.UserRank = Convert.ToInt64(param.TryGetValue("user_rank"));
            multiBattleEndUser.CharacterFormId = Convert.ToInt64(param.TryGetValue("character_form_id"));
            multiBattleEndUser.TotalContribute = Convert.ToInt64(param.TryGetValue("total_contribute"));
            multiBattleEndUser.ContributeList = new List<Contribute>();

            // Unlike the scalar fields, "contribute" is read with the indexer, so it must be
            // present and hold a List<object>; a missing key or another type makes the loop throw.
            // An empty list gives an empty ContributeList.
            foreach (var contribute in param["contribute"] as List<object>)
            {
                multiBattleEndUser.ContributeList.Add(new Contribute(contribute as Dictionary<string, object>));
            }

            return multiBattleEndUser;
        }

        /// <summary>
        /// Param is ignored. There are six TEXT columns, and contribute holds the whole list as
        /// JSON.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            parameters.Add(new Schema("TEXT", "user_id"));
            parameters.Add(new Schema("TEXT", "user_name"));
            parameters.Add(new Schema("TEXT", "user_rank"));
            parameters.Add(new Schema("TEXT", "character_form_id"));
            parameters.Add(new Schema("TEXT", "total_contribute"));
            parameters.Add(new Schema("TEXT", "contribute"));
            base.setSchema(parameters);
        }

        public override List<Column> serialize()
        {
            // Each Contribute is first turned into a dictionary of strings so MiniJSON can write
            // the list. For example, two entries with points 10 and 5 give a JSON array of two
            // objects whose point values are "10" and "5".
            var contributeList = new List<object>();
            foreach (var contribute in this.ContributeList)
            {
                contributeList.Add(contribute.createTable());
            }

            var parameters = new List<Column>();
            parameters.Add(new Column("user_id", this.UserId.ToString()));
            parameters.Add(new Column("user_name", this.UserName));
            parameters.Add(new Column("user_rank", this.UserRank.ToString()));
            parameters.Add(new Column("character_form_id", this.CharacterFormId.ToString()));
            parameters.Add(new Column("total_contribute", this.TotalContribute.ToString()));
            parameters.Add(new Column("contribute", MiniJSON.Json.Serialize(contributeList)));

            return base.serialize(parameters);
        }

        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
            // Each numeric column must hold a decimal string, since long.Parse throws on null or
            // on any other text.
            this.UserId = long.Parse((string)param["user_id"]);
            this.UserName = (string)param["user_name"];
            this.UserRank = long.Parse((string)param["user_rank"]);
            this.CharacterFormId = long.Parse((string)param["character_form_id"]);
            this.TotalContribute = long.Parse((string)param["total_contribute"]);
            this.ContributeList = new List<Contribute>();
            // The contribute column must hold the JSON written by serialize; if it parses to
            // something other than a list, the loop throws. Each entry goes through
            // Contribute.deserialize, which expects string values.
            foreach (var contribute in MiniJSON.Json.Deserialize((string)param["contribute"]) as List<object>)
            {
                var contributeModel = new Contribute();
                contributeModel.deserialize(contribute as Dictionary<string, object>);
                this.ContributeList.Add(contributeModel);
            }
        }

        public Dictionary<string, object> createTable()
        {
            // Produces the same keys and string values as serialize, including the contribution
            // list as a JSON string, but returns them as a dictionary.
            var contributeList = new List<object>();
            foreach (var contribute in this.ContributeList)
            {
                contributeList.Add(contribute.createTable());
            }

            var multiBattleEndUserTable = new  Dictionary<string, object>();
            multiBattleEndUserTable.Add ("user_id", this.UserId.ToString());
            multiBattleEndUserTable.Add ("user_name", this.UserName);
            multiBattleEndUserTable.Add ("user_rank", this.UserRank.ToString());
            multiBattleEndUserTable.Add ("character_form_id", this.CharacterFormId.ToString());
            multiBattleEndUserTable.Add ("total_contribute", this.TotalContribute.ToString());
            multiBattleEndUserTable.Add ("contribute", MiniJSON.Json.Serialize(contributeList));
            return multiBattleEndUserTable;
        }
        public static class Constants
        {
            public const string TableName = "multiBattleEndUser";
        }
        public class Contribute
        {
            public Contribute()
            {
            }
            public Contribute(IDictionary<string, object> data)
            {
                // Missing keys give 0, because TryGetValue returns null and Convert.ToInt64(null)
                // returns 0.
                Point = Convert.ToInt64(data.TryGetValue("point"));
                Action = Convert.ToInt64(data.TryGetValue("action"));
                
            }
            /// <summary>
            /// ポイント
            /// </summary>
            public long Point { get; set; }

            /// <summary>
            /// なんのポイントか
            /// </summary>
            public long Action { get; set; }

            public void deserialize(IDictionary<string, object> param)
            {
                // Expects the string values createTable writes; a number stored directly would
                // fail the (string) cast.
                this.Point = long.Parse((string)param["point"]);
                this.Action = long.Parse((string)param["action"]);
            }

            public Dictionary<string, object> createTable()
            {
                var dictionaryModel = new  Dictionary<string, object>();
                dictionaryModel.Add ("point", this.Point.ToString());
                dictionaryModel.Add ("action", this.Action.ToString());
                return dictionaryModel;
            }
        }
    }
}
