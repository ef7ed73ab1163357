/*
 * Holds four table-backed models (quest ranking, quest state, quest update date, reward data) plus
 * the scene, drop and mission records nested inside quest state. Each top-level model has a static
 * factory that fills it from a loosely typed dictionary through ModelsHelper.TryGetValue and
 * Convert. Its setSchema declares every column as TEXT, and serialize hands a Column list to
 * ModelBase. Its deserialize reads the stored values back from a Hashtable as strings and parses
 * the numeric ones with long.Parse, so every number travels as its decimal text. createTable
 * builds the same keys as a plain dictionary; QuestState uses its scenes' createTable output as
 * the value of its quest_scene column.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using ModelsUtil;
using UnityLibs;

namespace Model
{
    /// <summary>
    /// A ranking row of rank number, point and user id, all numeric; its schema declares no primary
    /// key, unlike QuestState and QuestUpdateDate.
    /// </summary>
    public class QuestRanking : ModelBase
    {
        public static class Constants
        {
            public const string TableName = "quest_ranking";
        }

        /// <summary>
        /// Returns the same text as Constants.TableName, but as a separate literal, so changing one
        /// leaves the other as it was.
        /// </summary>
        public override string TableName
        {
            get { return "quest_ranking"; }
        }
        public long RankNo { get; set; }
        public long Point { get; set; }
        public long UserId { get; set; }

		/// <summary>
		/// Convert.ToInt64 accepts a value boxed as any numeric type or as numeric text, so the
		/// source may send 7, 7L or "7" and each gives 7; a null value gives 0.
		/// </summary>
		public static QuestRanking createQuestRanking (IDictionary<string, object> param)
        {
            QuestRanking p = new QuestRanking();
            p.RankNo = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "rank_no"));
            p.Point = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "point"));
            p.UserId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "user_id"));
            return p;
        }

        /// <summary>
        /// Column names here have to match the keys written by serialize and read by deserialize,
        /// since all three use the same literals.
        /// </summary>
        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> param = new List<Schema>();
            param.Add(new Schema("TEXT", "rank_no"));
            param.Add(new Schema("TEXT", "point"));
            param.Add(new Schema("TEXT", "user_id"));
            base.setSchema(param);
        }

        /// <summary>
        /// Each long is written with ToString, so a point of 1500 is stored as "1500", which
        /// deserialize parses back to 1500.
        /// </summary>
        public override List<Column> serialize()
        {
            List<Column> param = new List<Column> {
                new Column("rank_no", RankNo.ToString()),
                new Column("point", Point.ToString()),
                new Column("user_id", UserId.ToString())
            };

            return base.serialize(param);
        }

		/// <summary>
		/// ModelBase is given the Hashtable first; then each field is cast to string and parsed, so
		/// a missing key or a non-string value throws rather than leaving a default.
		/// </summary>
		public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            RankNo = long.Parse((string)param["rank_no"]);
            Point = long.Parse((string)param["point"]);
            UserId = long.Parse((string)param["user_id"]);
        }

        /// <summary>
        /// Yields the same three keys and string values as serialize, but as a dictionary that does
        /// not go through ModelBase.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("rank_no", RankNo.ToString());
            param.Add("point", Point.ToString());
            param.Add("user_id", UserId.ToString());
            return param;
        }
    }
    /// <summary>
    /// Per-quest progress keyed by quest_id, carrying the quest's list of scenes; the scenes are
    /// stored inside the quest_scene column as a list of dictionaries rather than as a table of
    /// their own.
    /// </summary>
    public class QuestState : ModelBase
    {
        public static class Constants
        {
            public const string TableName = "questState";
        }

        public override string TableName
        {
            get { return "questState"; }
        }
        public long QuestId { get; set; }
        /// <summary>The quest's master category (Quest.Category), as the quest state list gives it.</summary>
        public long Category { get; set; }
        public long IsNew { get; set; }
        public long IsClear { get; set; }
        public long IsLocked { get; set; }
        public string ExpireDate { get; set; }
        public long SceneCount { get; set; }
        public long OrderNo { get; set; }
        public string UpdateDate { get; set; }
        public List<QuestScene> QuestSceneList { get; set; }

		public static QuestState createQuestState (IDictionary<string, object> param)
        {
            QuestState p = new QuestState();
            p.QuestId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "quest_id"));
            // Category is filled only here; setSchema, serialize, deserialize and createTable do
            // not carry it, so an object filled through deserialize keeps its default of 0.
            p.Category = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "category"));
            p.IsNew = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "is_new"));
            p.IsClear = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "is_clear"));
            p.IsLocked = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "is_locked"));
            // Convert.ToString turns a null value into null, so ExpireDate can be null and is then
            // written as null by serialize and createTable.
            p.ExpireDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "expire_date"));
            p.SceneCount = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "scene_count"));
            p.OrderNo = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "order_no"));
            p.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
            // Unlike the scalar fields, quest_scene is read with the indexer, so the key has to be
            // present. Its value has to be a List<object>, because `as` turns anything else into
            // null and the foreach then throws.
            p.QuestSceneList = new List<QuestScene>();
            foreach(var di in param["quest_scene"] as List<object>)
            {
                // Each element is handed to the QuestScene constructor as a Dictionary<string,
                // object>; an element of another type arrives as null.
                p.QuestSceneList.Add(new QuestScene(di as Dictionary<string, object>));
            }

            return p;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> param = new List<Schema>();
            // quest_id is the only column marked as primary key here.
            param.Add(new Schema("TEXT", "quest_id", new[]{ Schema.Attribute.Primary_Key }));
            param.Add(new Schema("TEXT", "is_new"));
            param.Add(new Schema("TEXT", "is_clear"));
            param.Add(new Schema("TEXT", "is_locked"));
            param.Add(new Schema("TEXT", "expire_date"));
            param.Add(new Schema("TEXT", "scene_count"));
            param.Add(new Schema("TEXT", "order_no"));
            param.Add(new Schema("TEXT", "update_date"));
            param.Add(new Schema("TEXT", "quest_scene"));
            base.setSchema(param);
        }

        /// <summary>
        /// QuestSceneList has to be set, by the factory or by deserialize, before this runs; on a
        /// bare new QuestState() it is null and the loop throws.
        /// </summary>
        public override List<Column> serialize()
        {
			// Each scene is flattened through createTable first, so the quest_scene column holds a
			// list of string-valued dictionaries, nested lists included.
			var quest_sceneList = new List<object>();
			foreach (var QuestSceneElement in QuestSceneList)
			{
				quest_sceneList.Add(QuestSceneElement.createTable());
			}            
            List<Column> param = new List<Column> {
                new Column("quest_id", QuestId.ToString()),
                new Column("is_new", IsNew.ToString()),
                new Column("is_clear", IsClear.ToString()),
                new Column("is_locked", IsLocked.ToString()),
                new Column("expire_date", ExpireDate),
                new Column("scene_count", SceneCount.ToString()),
                new Column("order_no", OrderNo.ToString()),
                new Column("update_date", UpdateDate),
                new Column("quest_scene", quest_sceneList)
            };

            return base.serialize(param);
        }

		/// <summary>
		/// Reverses serialize: the stored strings are parsed back into longs, and the stored list
		/// is rebuilt into QuestScene objects.
		/// </summary>
		public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            QuestId = long.Parse((string)param["quest_id"]);
            IsNew = long.Parse((string)param["is_new"]);
            IsClear = long.Parse((string)param["is_clear"]);
            IsLocked = long.Parse((string)param["is_locked"]);
            ExpireDate = (string)param["expire_date"];
            SceneCount = long.Parse((string)param["scene_count"]);
            OrderNo = long.Parse((string)param["order_no"]);
            UpdateDate = (string)param["update_date"];
            // A fresh list replaces any earlier scenes rather than adding to them.
            QuestSceneList = new List<QuestScene>();
            foreach(var questSceneParam in param["quest_scene"] as List<object>)
            {
                // Uses the parameterless constructor plus deserialize, which expects string
                // values, not the converting constructor the factory uses.
                QuestScene tmp = new QuestScene();
                tmp.deserialize (questSceneParam as Dictionary<string, object>);
                QuestSceneList.Add (tmp);
            }
        }

        /// <summary>
        /// Same keys and values as serialize, returned as a dictionary; quest_scene again holds the
        /// scenes' createTable output.
        /// </summary>
        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
			var quest_sceneList = new List<object>();
			foreach (var QuestSceneElement in QuestSceneList)
			{
				quest_sceneList.Add(QuestSceneElement.createTable());
			}            
            param.Add("quest_id", QuestId.ToString());
            param.Add("is_new", IsNew.ToString());
            param.Add("is_clear", IsClear.ToString());
            param.Add("is_locked", IsLocked.ToString());
            param.Add("expire_date", ExpireDate);
            param.Add("scene_count", SceneCount.ToString());
            param.Add("order_no", OrderNo.ToString());
            param.Add("update_date", UpdateDate);
            param.Add("quest_scene", quest_sceneList);
            return param;
        }

        /// <summary>
        /// A quest scene can be filled two ways. The data constructor converts loosely typed
        /// values, while the parameterless constructor plus deserialize needs every value as a
        /// string, as produced by createTable.
        /// </summary>
        public class QuestScene
        {
            public QuestScene()
            {
            }
            /// <summary>
            /// Scalar fields go through TryGetValue and Convert, so numeric types are tolerated;
            /// the nested lists below are read with the indexer.
            /// </summary>
            public QuestScene(IDictionary<string, object> data)
		    {
		        QuestSceneId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "quest_scene_id"));
		        IsNew = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "is_new"));
		        IsClear = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "is_clear"));
		        ClearCount = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "clear_count"));
		        ResultRank = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "result_rank"));
		        UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(data, "update_date"));
		        DropInfoList = new List<DropInfo>();
		        // drop_info has to be present and hold a List<object>, or the foreach throws; an
		        // empty list gives an empty DropInfoList.
		        foreach(var di in data["drop_info"] as List<object>)
		        {
		            DropInfoList.Add(new DropInfo(di as Dictionary<string, object>));
		        }
		        QuestMissionList = new List<QuestMission>();
		        // quest_mission follows the same rule as drop_info: present, a List<object>, each
		        // element a Dictionary<string, object>.
		        foreach(var qi in data["quest_mission"] as List<object>)
		        {
		            QuestMissionList.Add(new QuestMission(qi as Dictionary<string, object>));
		        }
		    }
            public long QuestSceneId { get; set; }
            public long IsNew { get; set; }
            public long IsClear { get; set; }
            public long ClearCount { get; set; }
            public long ResultRank { get; set; }
            public string UpdateDate { get; set; }
            public List<DropInfo> DropInfoList { get; set; }
            public List<QuestMission> QuestMissionList { get; set; }
            /// <summary>
            /// Every key has to be present and hold a string; a boxed long such as 3L under
            /// clear_count fails the cast, whereas the string "3" parses to 3.
            /// </summary>
            public void deserialize(IDictionary<string, object> param)
            {
                QuestSceneId = long.Parse((string)param["quest_scene_id"]);
                IsNew = long.Parse((string)param["is_new"]);
                IsClear = long.Parse((string)param["is_clear"]);
                ClearCount = long.Parse((string)param["clear_count"]);
                ResultRank = long.Parse((string)param["result_rank"]);
                UpdateDate = (string)param["update_date"];
                // Both lists are rebuilt from scratch, element by element, through each child's
                // own deserialize.
                DropInfoList = new List<DropInfo>();
                foreach(var dropInfoParam in param["drop_info"] as List<object>)
                {
                    DropInfo tmp = new DropInfo();
                    tmp.deserialize (dropInfoParam as Dictionary<string, object>);
                    DropInfoList.Add (tmp);
                }
                QuestMissionList = new List<QuestMission>();
                foreach(var questMissionParam in param["quest_mission"] as List<object>)
                {
                    QuestMission tmp = new QuestMission();
                    tmp.deserialize (questMissionParam as Dictionary<string, object>);
                    QuestMissionList.Add (tmp);
                }
            }

            /// <summary>
            /// Builds exactly the shape deserialize reads: numbers as text and both child lists as
            /// lists of dictionaries. A scene written here therefore reads back with equal values.
            /// </summary>
            public Dictionary<string, object> createTable()
            {
                Dictionary<string, object> param = new Dictionary<string, object>();
                // The child lists have to be non-null, so a QuestScene created with the
                // parameterless constructor and never deserialized throws here.
                var drop_infoList = new List<object>();
                foreach(var DropInfoElement in DropInfoList)
                {
                    drop_infoList.Add(DropInfoElement.createTable());
                }
                var quest_missionList = new List<object>();
                foreach(var QuestMissionElement in QuestMissionList)
                {
                    quest_missionList.Add(QuestMissionElement.createTable());
                }
                param.Add("quest_scene_id", QuestSceneId.ToString());
                param.Add("is_new", IsNew.ToString());
                param.Add("is_clear", IsClear.ToString());
                param.Add("clear_count", ClearCount.ToString());
                param.Add("result_rank", ResultRank.ToString());
                param.Add("update_date", UpdateDate);
                param.Add("drop_info", drop_infoList);
                param.Add("quest_mission", quest_missionList);
                return param;
            }
            
            /// <summary>
            /// A drop entry of four numbers; the objectId property maps to the key object_id in
            /// every method.
            /// </summary>
            public class DropInfo
            {
                public DropInfo()
                {
                }
                /// <summary>
                /// Converts loosely typed values the same way as the parent constructors, so a null
                /// value gives 0.
                /// </summary>
                public DropInfo(IDictionary<string, object> data)
                {
                    category = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "category"));
                    type = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "type"));
                    objectId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "object_id"));
                    count = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "count"));
                }
                public long category { get; set; }
                public long type { get; set; }
                public long objectId { get; set; }
                public long count { get; set; }
                /// <summary>
                /// Expects string values, so it reads what createTable writes; a stored count of
                /// "5" becomes 5.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    category = long.Parse((string)param["category"]);
                    type = long.Parse((string)param["type"]);
                    objectId = long.Parse((string)param["object_id"]);
                    count = long.Parse((string)param["count"]);
                }

                public Dictionary<string, object> createTable()
                {
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("category", category.ToString());
                    param.Add("type", type.ToString());
                    param.Add("object_id", objectId.ToString());
                    param.Add("count", count.ToString());
                    return param;
                }
            }
            /// <summary>
            /// A mission entry of a mission id and a numeric clear flag, stored under
            /// quest_mission_id and clear_flg.
            /// </summary>
            public class QuestMission
            {
                public QuestMission()
                {
                }
                public QuestMission(IDictionary<string, object> data)
                {
                    questMissionId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "quest_mission_id"));
                    clearFlg = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(data, "clear_flg"));
                }
                public long questMissionId { get; set; }
                public long clearFlg { get; set; }
                /// <summary>
                /// Both keys have to be present with string values, as written by createTable.
                /// </summary>
                public void deserialize(IDictionary<string, object> param)
                {
                    questMissionId = long.Parse((string)param["quest_mission_id"]);
                    clearFlg = long.Parse((string)param["clear_flg"]);
                }

                public Dictionary<string, object> createTable()
                {
                    Dictionary<string, object> param = new Dictionary<string, object>();
                    param.Add("quest_mission_id", questMissionId.ToString());
                    param.Add("clear_flg", clearFlg.ToString());
                    return param;
                }
            }

        }
    }
    /// <summary>
    /// A row keyed by id holding an opaque data string, a numeric delete flag and an update date
    /// string.
    /// </summary>
    public class QuestUpdateDate : ModelBase
    {
        public static class Constants
        {
            public const string TableName = "questUpdateDate";
        }

        public override string TableName
        {
            get { return "questUpdateDate"; }
        }
        public long Id { get; set; }
        public string Data { get; set; }
        public long DeleteFlg { get; set; }
        public string UpdateDate { get; set; }

		/// <summary>
		/// Data and UpdateDate go through Convert.ToString, so a number sent for data becomes its
		/// text, and null stays null.
		/// </summary>
		public static QuestUpdateDate createQuestUpdateDate (IDictionary<string, object> param)
        {
            QuestUpdateDate p = new QuestUpdateDate();
            p.Id = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "id"));
            p.Data = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "data"));
            p.DeleteFlg = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "delete_flg"));
            p.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
            return p;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> param = new List<Schema>();
            // id is the primary key; the other three columns are plain TEXT.
            param.Add(new Schema("TEXT", "id", new[]{ Schema.Attribute.Primary_Key }));
            param.Add(new Schema("TEXT", "data"));
            param.Add(new Schema("TEXT", "delete_flg"));
            param.Add(new Schema("TEXT", "update_date"));
            base.setSchema(param);
        }

        public override List<Column> serialize()
        {
            List<Column> param = new List<Column> {
                new Column("id", Id.ToString()),
                new Column("data", Data),
                new Column("delete_flg", DeleteFlg.ToString()),
                new Column("update_date", UpdateDate)
            };

            return base.serialize(param);
        }

		/// <summary>
		/// Data and UpdateDate are taken as stored strings without parsing; only Id and DeleteFlg
		/// go through long.Parse.
		/// </summary>
		public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            Id = long.Parse((string)param["id"]);
            Data = (string)param["data"];
            DeleteFlg = long.Parse((string)param["delete_flg"]);
            UpdateDate = (string)param["update_date"];
        }

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("id", Id.ToString());
            param.Add("data", Data);
            param.Add("delete_flg", DeleteFlg.ToString());
            param.Add("update_date", UpdateDate);
            return param;
        }
    }
    /// <summary>
    /// A reward row linking a reward id to an item id and count; like QuestRanking its schema
    /// declares no primary key.
    /// </summary>
    public class RewardData : ModelBase
    {
        public static class Constants
        {
            public const string TableName = "rewardData";
        }

        public override string TableName
        {
            get { return "rewardData"; }
        }
        public long RewardId { get; set; }
        public long ItemId { get; set; }
        public long ItemCount { get; set; }

		/// <summary>
		/// Takes a Dictionary rather than IDictionary, so a caller holding another IDictionary
		/// implementation has to convert it before calling.
		/// </summary>
		public static RewardData createRewardData (Dictionary<string, object> param)
        {
            RewardData p = new RewardData();
            p.RewardId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "reward_id"));
            p.ItemId = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "item_id"));
            p.ItemCount = Convert.ToInt64(ModelsHelper.TryGetValue<string,object>(param, "item_count"));
            return p;
        }

        protected override void setSchema(List<Schema> Param)
        {
            List<Schema> param = new List<Schema>();
            param.Add(new Schema("TEXT", "reward_id"));
            param.Add(new Schema("TEXT", "item_id"));
            param.Add(new Schema("TEXT", "item_count"));
            base.setSchema(param);
        }

        public override List<Column> serialize()
        {
            List<Column> param = new List<Column> {
                new Column("reward_id", RewardId.ToString()),
                new Column("item_id", ItemId.ToString()),
                new Column("item_count", ItemCount.ToString())
            };

            return base.serialize(param);
        }

		/// <summary>
		/// Each of the three values has to be numeric text; an item count stored as "10" becomes
		/// 10, and an empty string throws FormatException.
		/// </summary>
		public override void deserialize(Hashtable param)
        {
            base.deserialize(param);
            RewardId = long.Parse((string)param["reward_id"]);
            ItemId = long.Parse((string)param["item_id"]);
            ItemCount = long.Parse((string)param["item_count"]);
        }

        public Dictionary<string, object> createTable()
        {
            Dictionary<string, object> param = new Dictionary<string, object>();
            param.Add("reward_id", RewardId.ToString());
            param.Add("item_id", ItemId.ToString());
            param.Add("item_count", ItemCount.ToString());
            return param;
        }
    }
}
