/*
 * Models one mission as four fields (id, containts text, count and reward id) and converts it
 * between a parsed response dictionary, database columns and a dictionary of strings.
 * createMissionData builds an instance from the response. serialize and createTable write every
 * number as its decimal string, and deserialize parses those strings back, so the numeric fields
 * round-trip as text through TEXT columns.
 */
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using System;
using ModelsUtil;

namespace Model
{
    public class MissionData : ModelBase
    {

        public override string TableName
        {
            get
            {
                return Constants.TableName;
            }
        }

        public long MissionId { get; set; }

        public string Containts { get; set; }

        public long Count { get; set; }

        public long RewardId { get; set; }

        public MissionData()
        {
        }
        /// <summary>
        /// executeBatchCallapi、executeBatchBattleCallapiの引数として、masterUpdateDataのjsonパラメータdictから、MissionDataを生成するメソッド
        /// </summary>
        /// <returns>The mission data.</returns>
        /// <param name="param">Parameter.</param>
        public static MissionData createMissionData(Dictionary<string, object> param)
        {
            // Each field is read through TryGetValue, so a missing key yields 0 for the numbers
            // and an empty string for containts rather than an exception.
            var missionData = new MissionData();

            missionData.MissionId = Convert.ToInt64(param.TryGetValue("mission_id"));
            missionData.Containts = Convert.ToString(param.TryGetValue("containts"));
            missionData.Count = Convert.ToInt64(param.TryGetValue("count"));
            missionData.RewardId = Convert.ToInt64(param.TryGetValue("reward_id"));

            return missionData;
        }

        protected override void setSchema(List<Schema> Param)
        {
            var parameters = new List<Schema>();
            // mission_id is the only column marked Primary_Key. It and every other column are
            // TEXT, with numbers kept as strings.
            parameters.Add(new Schema("TEXT", "mission_id", Schema.Attribute.Primary_Key));
            parameters.Add(new Schema("TEXT", "containts"));
            parameters.Add(new Schema("TEXT", "count"));
            parameters.Add(new Schema("TEXT", "reward_id"));
            base.setSchema(parameters);
        }

        /// <summary>
        /// MissionDataに入ってるデータからデータベースに格納するカラムのパラメータを作成
        /// </summary>
        /// <returns>The serialize.</returns>
        public override List<UnityLibs.Column> serialize()
        {
            var parameters = new List<UnityLibs.Column>();
            parameters.Add(new Column("mission_id", this.MissionId.ToString()));
            parameters.Add(new Column("containts", this.Containts));
            parameters.Add(new Column("count", this.Count.ToString()));
            parameters.Add(new Column("reward_id", this.RewardId.ToString()));

            return base.serialize(parameters);
        }


        /// <summary>
        /// カラム情報を分解して、受け取ったデータをMissionDataに入れます。
        /// </summary>
        /// <param name="param">Parameter.</param>
        public override void deserialize(Hashtable param)
        {
            base.deserialize(param as Hashtable);
            // Each column is expected as the string written by serialize: MissionId 42 is stored
            // as "42", and long.Parse gives 42 back. A missing, null or non-numeric value throws.
            this.MissionId = long.Parse((string)param["mission_id"]);
            this.Containts = (string)param["containts"];
            this.Count = long.Parse((string)param["count"]);
            this.RewardId = long.Parse((string)param["reward_id"]);

        }

        /// <summary>
        /// MissionDataのTableを作るメソット
        /// </summary>
        /// <returns>ミッションのidとコンテンツとカウントとそのドロップする報酬のidを格納するdictionary</returns>
        public Dictionary<string, object> createTable()
        {
            // Holds the same four string values as serialize under the same names, so the
            // dictionary matches the column layout.
            var missionDataTable = new  Dictionary<string, object>();
            missionDataTable.Add ("mission_id", this.MissionId.ToString());
            missionDataTable.Add ("containts", this.Containts);
            missionDataTable.Add ("count", this.Count.ToString());
            missionDataTable.Add ("reward_id", this.RewardId.ToString());
            return missionDataTable;
        }
        public static class Constants {
            public const string TableName = "missionData";
        }
    }
}
