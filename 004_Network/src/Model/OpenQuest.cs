/*
 * Models one open quest, identified only by QuestId, and converts it between a parsed response
 * dictionary, one TEXT database column and a dictionary of strings. createOpenQuest reads the id.
 * serialize and createTable write it as a decimal string under "quest_id", and deserialize parses
 * that string back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class OpenQuest : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        public long QuestId { get; set; }

        public OpenQuest()
        {
        }
        /// <summary>
        /// executeBatchCallapi、executeBatchBattleCallapiの引数として、masterUpdateDataのjsonパラメータdictから、OpenQuestを生成するメソッド
        /// </summary>
        /// <returns>The open quest.</returns>
        /// <param name="param">Parameter.</param>
        public static OpenQuest createOpenQuest(IDictionary<string, object> param)
        {
            var openQuest = new OpenQuest();

            // A missing quest_id gives 0 rather than an exception, since TryGetValue returns null
            // and Convert.ToInt64(null) returns 0.
            openQuest.QuestId = Convert.ToInt64(param.TryGetValue("quest_id"));

            return openQuest;
        }

        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            // The Param argument is ignored. The only column is quest_id, and it carries no
            // Primary_Key attribute.
            parameters.Add(new Schema("TEXT", "quest_id"));
            base.setSchema(parameters);
        }
        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleが送信するパラメータ、openQuestをカラムに変換
        /// </summary>
        /// <returns>The serialize.</returns>
        public override List<UnityLibs.Column> serialize()
        {
            var parameters = new List<UnityLibs.Column>();
            parameters.Add(new Column("quest_id", this.QuestId.ToString()));

            return base.serialize(parameters);
        }


        /// <summary>
        /// カラム情報を分解して、データベースに格納したopenQuestの情報を格納したmodelBase
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
            // The column must hold a decimal string; for example "7" is parsed to 7. Null or other
            // text makes long.Parse throw.
            this.QuestId = long.Parse((string)param["quest_id"]);
        }
        
        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleのTableListを作る為のDictionaryを作成するメソッド
        /// </summary>
        /// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            var openQuestTable = new  Dictionary<string, object>();
            // Uses the same key and string form as serialize, so the dictionary matches the stored
            // column.
            openQuestTable.Add ("quest_id", this.QuestId.ToString());
            return openQuestTable;
        }


        public static class Constants
        {
            /// <summary>
            /// ModelBase内の定数
            /// </summary>
            public const string TableName = "openQuest";
        }
    }
}
