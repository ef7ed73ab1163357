/*
 * Holds one master achievement definition and converts it between four forms. createAchievement
 * reads a response dictionary, setSchema and serialize declare and write TEXT columns, deserialize
 * reads a row Hashtable, and createTable builds a plain dictionary. Unlike the Model classes in
 * this document, it derives from ModelBaseForMaster. All 24 fields are strings in every form, so
 * no value is parsed or formatted here. Numbers, flags and dates reach callers as raw text. The 24
 * key names are written out separately in each method and must stay identical in all of them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;
using UnityEngine;

namespace Model.Master
{
    public class Achievement : ModelBaseForMaster
    {
        public Achievement()
        {
        }


        public override string TableName {
            get {
                return "achievement";
            }
        }

        public static class Constants
        {
            public const string TableName = "achievement";
        }



        /// <summary>
        /// Even the ID is text, so two IDs that differ only in formatting, such as leading zeros,
        /// count as different values.
        /// </summary>
        public string Id { get;set;} // ID
        public string Name { get;set;} // 名前
        public string Caption { get;set;} // 説明
        public string GroupNo { get;set;} // グループ番号
        public string Rank { get;set;} // ランク
        public string ConditionType { get;set;} // 達成条件の種類
        public string Value1 { get;set;} // 達成条件に利用する値１
        public string Value2 { get;set;} // 達成条件に利用する値２
        public string Value3 { get;set;} // 達成条件に利用する値３
        public string Value4 { get;set;} // 達成条件に利用する値４
        public string Value5 { get;set;} // 達成条件に利用する値５
        public string ValueType { get;set;} // 達成値の種類
        public string ValueCheckNum { get;set;} // 前回チェックした達成値
        public string TitleId { get;set;} // 実績達成時の称号ID
        /// <summary>
        /// The flags are stored and passed on as raw text, and this class never interprets them.
        /// </summary>
        public string DailyFlg { get;set;} // デイリー実績かどうか
        public string FriendLogFlg { get;set;} // フレンドのログイン有無を見るかどうか
        /// <summary>
        /// The period bounds are kept unparsed, and nothing in this class compares them to the
        /// current time.
        /// </summary>
        public string StartDate { get;set;} // 開始日時
        public string EndDate { get;set;} // 終了日時
        /// <summary>
        /// OrderNo is a string, so ordering by it as text puts "10" before "9". Parse it to get
        /// numeric order.
        /// </summary>
        public string OrderNo { get;set;} // 表示順
        public string GameCenterId { get;set;} // GameCenter ID
        public string GooglePlayId { get;set;} // Google Play ID
        /// <summary>
        /// The delete flag is stored like any other column, and nothing in this class filters rows
        /// by it.
        /// </summary>
        public string DeleteFlg { get;set;} // 削除フラグ
        public string InsertDate { get;set;} // 登録日時
        public string UpdateDate { get;set;} // 更新日時



        /// <summary>
        /// Copies all 24 keys through Convert.ToString. A numeric JSON value such as rank 3 becomes
        /// "3", and a null lookup result becomes an empty string, so a null and an empty value end
        /// up the same.
        /// </summary>
        public static Achievement createAchievement(IDictionary<string,object> param)
        {
            Achievement result = new Achievement();
            result.Id = System.Convert.ToString(param.TryGetValue<string,object>("id"));
            result.Name = System.Convert.ToString(param.TryGetValue<string,object>("name"));
            result.Caption = System.Convert.ToString(param.TryGetValue<string,object>("caption"));
            result.GroupNo = System.Convert.ToString(param.TryGetValue<string,object>("group_no"));
            result.Rank = System.Convert.ToString(param.TryGetValue<string,object>("rank"));
            result.ConditionType = System.Convert.ToString(param.TryGetValue<string,object>("condition_type"));
            result.Value1 = System.Convert.ToString(param.TryGetValue<string,object>("value1"));
            result.Value2 = System.Convert.ToString(param.TryGetValue<string,object>("value2"));
            result.Value3 = System.Convert.ToString(param.TryGetValue<string,object>("value3"));
            result.Value4 = System.Convert.ToString(param.TryGetValue<string,object>("value4"));
            result.Value5 = System.Convert.ToString(param.TryGetValue<string,object>("value5"));
            result.ValueType = System.Convert.ToString(param.TryGetValue<string,object>("value_type"));
            result.ValueCheckNum = System.Convert.ToString(param.TryGetValue<string,object>("value_check_num"));
            result.TitleId = System.Convert.ToString(param.TryGetValue<string,object>("title_id"));
            result.DailyFlg = System.Convert.ToString(param.TryGetValue<string,object>("daily_flg"));
            result.FriendLogFlg = System.Convert.ToString(param.TryGetValue<string,object>("friend_log_flg"));
            result.StartDate = System.Convert.ToString(param.TryGetValue<string,object>("start_date"));
            result.EndDate = System.Convert.ToString(param.TryGetValue<string,object>("end_date"));
            result.OrderNo = System.Convert.ToString(param.TryGetValue<string,object>("order_no"));
            result.GameCenterId = System.Convert.ToString(param.TryGetValue<string,object>("game_center_id"));
            result.GooglePlayId = System.Convert.ToString(param.TryGetValue<string,object>("google_play_id"));
            result.DeleteFlg = System.Convert.ToString(param.TryGetValue<string,object>("delete_flg"));
            result.InsertDate = System.Convert.ToString(param.TryGetValue<string,object>("insert_date"));
            result.UpdateDate = System.Convert.ToString(param.TryGetValue<string,object>("update_date"));


            return result;
        }

        protected override void setSchema(List<Schema> Param)
        {
            // Only id is marked as primary key. Every column is TEXT, which matches the string
            // properties. A new field needs a matching entry here, in serialize, deserialize,
            // createAchievement and createTable.
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "id", new []{Schema.Attribute.Primary_Key}),
                new Schema("TEXT", "name"),
                new Schema("TEXT", "caption"),
                new Schema("TEXT", "group_no"),
                new Schema("TEXT", "rank"),
                new Schema("TEXT", "condition_type"),
                new Schema("TEXT", "value1"),
                new Schema("TEXT", "value2"),
                new Schema("TEXT", "value3"),
                new Schema("TEXT", "value4"),
                new Schema("TEXT", "value5"),
                new Schema("TEXT", "value_type"),
                new Schema("TEXT", "value_check_num"),
                new Schema("TEXT", "title_id"),
                new Schema("TEXT", "daily_flg"),
                new Schema("TEXT", "friend_log_flg"),
                new Schema("TEXT", "start_date"),
                new Schema("TEXT", "end_date"),
                new Schema("TEXT", "order_no"),
                new Schema("TEXT", "game_center_id"),
                new Schema("TEXT", "google_play_id"),
                new Schema("TEXT", "delete_flg"),
                new Schema("TEXT", "insert_date"),
                new Schema("TEXT", "update_date")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        public override List<Column> serialize()
        {

            // Each property goes in unchanged. The order matches setSchema so the two lists are
            // easy to compare.
            List<Column> columnList = new List<Column>() {
                new Column("id", Id), 
                new Column("name", Name), 
                new Column("caption", Caption), 
                new Column("group_no", GroupNo), 
                new Column("rank", Rank), 
                new Column("condition_type", ConditionType), 
                new Column("value1", Value1), 
                new Column("value2", Value2), 
                new Column("value3", Value3), 
                new Column("value4", Value4), 
                new Column("value5", Value5), 
                new Column("value_type", ValueType), 
                new Column("value_check_num", ValueCheckNum), 
                new Column("title_id", TitleId), 
                new Column("daily_flg", DailyFlg), 
                new Column("friend_log_flg", FriendLogFlg), 
                new Column("start_date", StartDate), 
                new Column("end_date", EndDate), 
                new Column("order_no", OrderNo), 
                new Column("game_center_id", GameCenterId), 
                new Column("google_play_id", GooglePlayId), 
                new Column("delete_flg", DeleteFlg), 
                new Column("insert_date", InsertDate), 
                new Column("update_date", UpdateDate), 

            };

            return base.serialize (columnList);
        }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // Runs the base step first, then casts each value straight to string with no parsing.
            // A missing key gives null, and only a non-string value in the Hashtable would throw.
            base.deserialize (param);
            this.Id = (string)param ["id"]; // ID
            this.Name = (string)param ["name"]; // 名前
            this.Caption = (string)param ["caption"]; // 説明
            this.GroupNo = (string)param ["group_no"]; // グループ番号
            this.Rank = (string)param ["rank"]; // ランク
            this.ConditionType = (string)param ["condition_type"]; // 達成条件の種類
            this.Value1 = (string)param ["value1"]; // 達成条件に利用する値１
            this.Value2 = (string)param ["value2"]; // 達成条件に利用する値２
            this.Value3 = (string)param ["value3"]; // 達成条件に利用する値３
            this.Value4 = (string)param ["value4"]; // 達成条件に利用する値４
            this.Value5 = (string)param ["value5"]; // 達成条件に利用する値５
            this.ValueType = (string)param ["value_type"]; // 達成値の種類
            this.ValueCheckNum = (string)param ["value_check_num"]; // 前回チェックした達成値
            this.TitleId = (string)param ["title_id"]; // 実績達成時の称号ID
            this.DailyFlg = (string)param ["daily_flg"]; // デイリー実績かどうか
            this.FriendLogFlg = (string)param ["friend_log_flg"]; // フレンドのログイン有無を見るかどうか
            this.StartDate = (string)param ["start_date"]; // 開始日時
            this.EndDate = (string)param ["end_date"]; // 終了日時
            this.OrderNo = (string)param ["order_no"]; // 表示順
            this.GameCenterId = (string)param ["game_center_id"]; // GameCenter ID
            this.GooglePlayId = (string)param ["google_play_id"]; // Google Play ID
            this.DeleteFlg = (string)param ["delete_flg"]; // 削除フラグ
            this.InsertDate = (string)param ["insert_date"]; // 登録日時
            this.UpdateDate = (string)param ["update_date"]; // 更新日時

        }
        
        /// <summary>
        /// Builds the same 24 pairs as serialize as a plain dictionary, keeping null properties as
        /// null. Add throws on a repeated key, so each name may appear only once.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var result = new Dictionary<string, object>();
            result.Add("id", this.Id);
            result.Add("name", this.Name);
            result.Add("caption", this.Caption);
            result.Add("group_no", this.GroupNo);
            result.Add("rank", this.Rank);
            result.Add("condition_type", this.ConditionType);
            result.Add("value1", this.Value1);
            result.Add("value2", this.Value2);
            result.Add("value3", this.Value3);
            result.Add("value4", this.Value4);
            result.Add("value5", this.Value5);
            result.Add("value_type", this.ValueType);
            result.Add("value_check_num", this.ValueCheckNum);
            result.Add("title_id", this.TitleId);
            result.Add("daily_flg", this.DailyFlg);
            result.Add("friend_log_flg", this.FriendLogFlg);
            result.Add("start_date", this.StartDate);
            result.Add("end_date", this.EndDate);
            result.Add("order_no", this.OrderNo);
            result.Add("game_center_id", this.GameCenterId);
            result.Add("google_play_id", this.GooglePlayId);
            result.Add("delete_flg", this.DeleteFlg);
            result.Add("insert_date", this.InsertDate);
            result.Add("update_date", this.UpdateDate);

            return result;
        }
    }
}
