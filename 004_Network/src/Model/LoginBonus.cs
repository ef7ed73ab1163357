/*
 * Holds a login bonus result as two lists: LoginBonusData entries, each with a group, a count and
 * a last date, and Gift entries. createLoginBonus fills both lists from a response whose
 * login_bonus and gift values are lists of dictionaries. For storage there are only two TEXT
 * columns. serialize and createTable turn each list into a MiniJSON array string, with one
 * dictionary per entry from the nested createTable. deserialize parses those strings back and
 * fills new objects through the nested deserialize methods. The nested key names therefore have to
 * match across createTable, deserialize and the dictionary constructors.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MiniJSON;
using ModelsUtil;
using UnityLibs;
using UnityEngine;

namespace Model
{
    public class LoginBonus : ModelBase
    {
        public LoginBonus()
        {
        }


        public override string TableName {
            get {
                return "login_bonus";
            }
        }

        public static class Constants
        {
            public const string TableName = "login_bonus";
        }

        /// <summary>
        /// Both lists stay null until createLoginBonus or deserialize assigns them, so calling
        /// serialize or createTable before that throws in the foreach.
        /// </summary>
        public List<LoginBonusData> LoginBonusDataList { get; set; }
        public List<Gift> GiftList { get; set; }  // ボーナスのギフト一覧

        /// <summary>
        /// The dictionary constructor reads values loosely through Convert. deserialize is strict:
        /// it casts every value to string and parses the numbers.
        /// </summary>
        public class LoginBonusData {
            public LoginBonusData() {}

            /// <summary>
            /// Accepts either a JSON number or a numeric string, so login_bonus_count 3 and "3"
            /// both give 3.
            /// </summary>
            public LoginBonusData(IDictionary<string,object> data) {
                this.LoginBonusGroupId  = System.Convert.ToInt64 (data.TryGetValue<string,object>("login_bonus_group_id"));
                this.LoginBonusCount  = System.Convert.ToInt64 (data.TryGetValue<string,object>("login_bonus_count"));
                this.LastDate  = System.Convert.ToString (data.TryGetValue<string,object>("last_date"));
            }

            public  System.Int64 LoginBonusGroupId { get; set; }
            public  System.Int64 LoginBonusCount { get; set; }
            public string LastDate { get; set; }

            /// <summary>
            /// Works on the string-valued dictionaries that createTable writes. A missing key makes
            /// the Dictionary indexer throw, and a value stored as a JSON number fails the string
            /// cast.
            /// </summary>
            public void deserialize(IDictionary<string, object> param) {
                this.LoginBonusGroupId = Int64.Parse((string)param["login_bonus_group_id"]);
                this.LoginBonusCount = Int64.Parse((string)param["login_bonus_count"]);
                this.LastDate = (string)param["last_date"];
            }

            public Dictionary<string, object> createTable()
            {
                var result = new Dictionary<string, object>();
                result.Add("login_bonus_group_id", this.LoginBonusGroupId.ToString());
                result.Add("login_bonus_count", this.LoginBonusCount.ToString());
                result.Add("last_date", this.LastDate);
                return result;
            }

        }

        /// <summary>
        /// One gift in the bonus. Id, Type, ObjectId and Count are integers and the rest are
        /// strings, with the same conversion split as LoginBonusData.
        /// </summary>
        public class Gift {
            public Gift() {}

            public Gift(IDictionary<string,object> data) {
                this.Id  = System.Convert.ToInt64 (data.TryGetValue<string,object>("id"));
                this.Type  = System.Convert.ToInt64 (data.TryGetValue<string,object>("type"));
                this.ObjectId  = System.Convert.ToInt64 (data.TryGetValue<string,object>("object_id"));
                this.Count  = System.Convert.ToInt64 (data.TryGetValue<string,object>("count"));
                this.MessageId  = System.Convert.ToString (data.TryGetValue<string,object>("message_id"));
                this.Caption  = System.Convert.ToString (data.TryGetValue<string,object>("caption"));
                this.ExpireDate  = System.Convert.ToString (data.TryGetValue<string,object>("expire_date"));
                this.InsertDate  = System.Convert.ToString (data.TryGetValue<string,object>("insert_date"));
            }

            public  System.Int64 Id { get; set; }
            public  System.Int64 Type { get; set; }
            public  System.Int64 ObjectId { get; set; }
            public  System.Int64 Count { get; set; }
            public string MessageId { get; set; }
            public string Caption { get; set; }
            public string ExpireDate { get; set; }
            public string InsertDate { get; set; }


            /// <summary>
            /// Every one of the eight keys must be present, and the four numeric ones must be
            /// numeric strings, or this throws.
            /// </summary>
            public void deserialize(IDictionary<string, object> param) {
                this.Id = Int64.Parse((string)param["id"]);
                this.Type = Int64.Parse((string)param["type"]);
                this.ObjectId = Int64.Parse((string)param["object_id"]);
                this.Count = Int64.Parse((string)param["count"]);
                this.MessageId = (string)param["message_id"];
                this.Caption = (string)param["caption"];
                this.ExpireDate = (string)param["expire_date"];
                this.InsertDate = (string)param["insert_date"];
            }


            public Dictionary<string, object> createTable()
            {
                var result = new Dictionary<string, object>();
                result.Add("id", this.Id.ToString());
                result.Add("type", this.Type.ToString());
                result.Add("object_id", this.ObjectId.ToString());
                result.Add("count", this.Count.ToString());
                result.Add("message_id", this.MessageId);
                result.Add("caption", this.Caption);
                result.Add("expire_date", this.ExpireDate);
                result.Add("insert_date", this.InsertDate);
                return result;
            }

        }


        /// <summary>
        /// param must hold login_bonus and gift. A missing key makes the indexer fail, and a value
        /// that is not a List&lt;object&gt; turns into null through the as-cast, so the foreach
        /// throws.
        /// </summary>
        public static LoginBonus createLoginBonus(IDictionary<string,object> param)
        {
            LoginBonus result = new LoginBonus();
            result.LoginBonusDataList = new List<LoginBonusData>();
            foreach(object _tmp in (param["login_bonus"] as List<object>))
            {
                result.LoginBonusDataList.Add(new LoginBonusData(_tmp as Dictionary<string,object>));
            }

            result.GiftList = new List<Gift>();
            foreach(object _tmp in (param["gift"] as List<object>))
            {
                result.GiftList.Add(new Gift(_tmp as Dictionary<string,object>));
            }

            return result;
        }

        protected override void setSchema(List<Schema> Param)
        {
            // Each column holds a whole list as JSON text, and login_bonus is marked as primary
            // key, so the key is the serialized list itself.
            List<Schema> schemaList = new List<Schema>() {
                new Schema("TEXT", "login_bonus", new []{Schema.Attribute.Primary_Key}), 
                new Schema("TEXT", "gift")
            };

            base.setSchema(schemaList);
        }

        /// <summary>
        /// シリアライズ
        /// </summary>
        public override List<Column> serialize()
        {
            // Each list becomes a JSON array of objects. For example, one entry with group 1,
            // count 2 and last date d is stored as an array holding one object with
            // login_bonus_group_id "1", login_bonus_count "2" and last_date d.
            var login_bonus_list = new List<object>();
            foreach(LoginBonusData _tmp in this.LoginBonusDataList) {
                login_bonus_list.Add(_tmp.createTable());
            }
            var gift = new List<object>();
            foreach(Gift _tmp in this.GiftList) {
                gift.Add(_tmp.createTable());
            }
            List<Column> columnList = new List<Column>() {
                new Column("login_bonus", MiniJSON.Json.Serialize(login_bonus_list)), 
                new Column("gift", MiniJSON.Json.Serialize(gift))
            };

            return base.serialize(columnList);
        }

        /// <summary>
        /// デシリアライズ
        /// </summary>
        public override void deserialize(Hashtable param)
        {
            // Both columns must hold JSON array text. If the parsed value is not an array, the
            // as-cast gives null and the foreach throws.
            base.deserialize (param);
  
            // New lists replace any earlier ones, so calling deserialize again does not add to old
            // entries.
            this.LoginBonusDataList = new List<LoginBonusData>();
            foreach(object _tmp in (MiniJSON.Json.Deserialize((string)param["login_bonus"]) as List<object>))
            {
                var obj = new LoginBonusData();
                obj.deserialize(_tmp as Dictionary<string, object>);
                this.LoginBonusDataList.Add(obj);
            }
            this.GiftList = new List<Gift>();
            foreach(object _tmp in (MiniJSON.Json.Deserialize((string)param["gift"]) as List<object>))
            {
                var obj = new Gift();
                obj.deserialize(_tmp as Dictionary<string, object>);
                this.GiftList.Add(obj);
            }

        }
        
        /// <summary>
        /// Gives the same two JSON strings as serialize, keyed by column name.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            var result = new Dictionary<string, object>();
            var login_bonus_list = new List<object>();
            foreach(LoginBonusData _tmp in this.LoginBonusDataList) {
                login_bonus_list.Add(_tmp.createTable());
            }
            var gift = new List<object>();
            foreach(Gift _tmp in this.GiftList) {
                gift.Add(_tmp.createTable());
            }
            result.Add("login_bonus", MiniJSON.Json.Serialize(login_bonus_list));
            result.Add("gift", MiniJSON.Json.Serialize(gift));

            return result;
        }
    }
}
