/*
 * Models one open quest scene, identified only by QuestSceneId, and converts it between a parsed
 * response dictionary, one TEXT database column and a dictionary of strings. createOpenQuestScene
 * reads the id. serialize and createTable write it as a decimal string under "quest_scene_id", and
 * deserialize parses that string back.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class OpenQuestScene : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        public long QuestSceneId { get; set; }

        public OpenQuestScene()
        {
        }
        /// <summary>
        /// executeBatchCallapi、executeBatchBattleCallapiの引数として、masterUpdateDataのjsonパラメータdictから、OpenQuestSceneを生成するメソッド
        /// </summary>
        /// <returns>The open quest scene.</returns>
        /// <param name="param">Parameter.</param>
        public static OpenQuestScene createOpenQuestScene(IDictionary<string, object> param)
        {
            var OpenQuestScene = new OpenQuestScene();

            // A missing quest_scene_id gives 0 rather than an exception, since TryGetValue returns
            // null and Convert.ToInt64(null) returns 0.
            OpenQuestScene.QuestSceneId = Convert.ToInt64(param.TryGetValue("quest_scene_id"));

            return OpenQuestScene;
        }

        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            // The Param argument is ignored. The only column is quest_scene_id, with no
            // Primary_Key attribute.
            parameters.Add(new Schema("TEXT", "quest_scene_id"));
            base.setSchema(parameters);
        }

        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleが送信するパラメータ、openQuestSceneをカラムに変換
        /// </summary>
        /// <returns>The serialize.</returns>
        public override List<UnityLibs.Column> serialize()
        {
            var parameters = new List<UnityLibs.Column>();
            parameters.Add(new Column("quest_scene_id", this.QuestSceneId.ToString()));

            return base.serialize(parameters);
        }


        /// <summary>
        /// カラム情報を分解して、データベースに格納したopenQuestSceneの情報を格納したmodelBase
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
            // The column must hold a decimal string; for example "12" is parsed to 12. Null or
            // other text makes long.Parse throw.
            this.QuestSceneId = long.Parse((string)param["quest_scene_id"]);
        }

        /// <summary>
        /// respond_executeBatchCallapi、respondeStartBattleのTableListを作る為のDictionaryを作成するメソッド
        /// </summary>
        /// <returns>The table.</returns>
        public Dictionary<string, object> createTable()
        {
            var openQuestTable = new  Dictionary<string, object>();
            // Uses the same key and string form as serialize, so the dictionary mirrors the stored
            // column.
            openQuestTable.Add ("quest_scene_id", this.QuestSceneId.ToString());

            return openQuestTable;
        }


        public static class Constants
        {
            /// <summary>
            /// ModelBase内の定数
            /// </summary>
            public const string TableName = "openQuestScene";
        }
    }
}
