/*
 * Maps three master-data tables (achievement rewards, arena quests and arena quest drop rates)
 * between row dictionaries, a TEXT-only table schema, column lists and plain dictionaries. Each
 * class inherits from ModelBaseForMaster and overrides its table name, schema, serialize and
 * deserialize hooks, while a static factory and createTable convert to and from string-keyed
 * dictionaries. Every field is held as a string, and the same snake_case column names tie all of a
 * class's conversions together, so a renamed or added column has to be changed in each of them.
 */
using System;
using ModelsUtil;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityLibs;

namespace Model.Master
{
	/// <summary>
	/// Row model for the achievement_reward table; its eight properties mirror the eight TEXT
	/// columns one to one.
	/// </summary>
	public class AchievementReward : ModelBaseForMaster
	{
		/// <summary>
		/// Gives the table name without an instance; it must stay equal to the TableName override
		/// below.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "achievement_reward";
		}

		public AchievementReward()
		{
		}

		/// <summary>
		/// Instance form of the table name that the base class can read through the override.
		/// </summary>
		public override string TableName { get { return "achievement_reward"; } }
		public string Id { get; set; } // id
		public string AchivementId { get; set; } // achivement_id
		public string Type { get; set; } // type
		public string ObjectId { get; set; } // object_id
		public string Count { get; set; } // count
		public string DeleteFlg { get; set; } // delete_flg
		public string InsertDate { get; set; } // insert_date
		public string UpdateDate { get; set; } // update_date

		/// <summary>
		/// Builds a model from a keyed row. Convert.ToString turns each looked-up value into text
		/// whatever its source type, so numeric ids or counts still land in the string properties.
		/// </summary>
		public static AchievementReward createAchievementReward(IDictionary<string, object> param)
		{
			AchievementReward result = new AchievementReward();
			result.Id = Convert.ToString(param.TryGetValue("id"));
			result.AchivementId = Convert.ToString(param.TryGetValue("achivement_id"));
			result.Type = Convert.ToString(param.TryGetValue("type"));
			result.ObjectId = Convert.ToString(param.TryGetValue("object_id"));
			result.Count = Convert.ToString(param.TryGetValue("count"));
			result.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			result.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			result.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return result;
		}

		/// <summary>
		/// Builds a fresh list of column definitions and hands it to the base class; the order here
		/// matches the property order used by serialize and createTable.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			var param = new List<Schema>();
			// Only id carries the primary key attribute; every other column is a plain TEXT field.
			param.Add(new Schema("TEXT", "id",
				Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT", "achivement_id"));
			param.Add(new Schema("TEXT", "type"));
			param.Add(new Schema("TEXT", "object_id"));
			param.Add(new Schema("TEXT", "count"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Turns the current property values into one Column per field, with no condition or
		/// conjunction, and lets the base class finish the list.
		/// </summary>
		public override List<Column> serialize()
		{
			var param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("achivement_id", AchivementId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			// The base serialize receives the eight columns built above and produces the returned
			// list.
			return base.serialize(param);
		}

		/// <summary>
		/// Fills the properties from a Hashtable after the base handling has run. A Hashtable
		/// lookup on a missing key yields null, which casts to a null string, but a non-string
		/// value such as a boxed number makes the cast throw.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			// Unlike the factory, these are direct casts rather than conversions, so the stored
			// values must already be strings.
			Id = (string)param["id"];
			AchivementId = (string)param["achivement_id"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Returns a new dictionary of the current values under the same keys the factory reads, so
		/// its output can be fed back into createAchievementReward; values that are unset stay
		/// null.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			var ret = new Dictionary<string,object>()
				{
					{"id", Id},
					{"achivement_id", AchivementId},
					{"type", Type},
					{"object_id", ObjectId},
					{"count", Count},
					{"delete_flg", DeleteFlg},
					{"insert_date", InsertDate},
					{"update_date", UpdateDate}
				};
			return ret;
		}
	}
}

namespace Model.Master
{
	/// <summary>
	/// Row model for the arena_quest table, with fifteen string properties matching fifteen TEXT
	/// columns.
	/// </summary>
	public class ArenaQuest : ModelBaseForMaster
	{
		public static class Constants
		{
			public const string TableName = "arena_quest";
		}

		public ArenaQuest()
		{
		}

		/// <summary>
		/// Must match Constants.TableName; the two are separate literals, so a rename has to change
		/// both.
		/// </summary>
		public override string TableName { get { return "arena_quest"; } }
		public string Id { get; set; } // id
		public string QuestId { get; set; } // quest_id
		public string ArenaSeasonId { get; set; } // arena_season_id
		public string NeedArenaRankId { get; set; } // need_arena_rank_id
		public string NeedQuestId { get; set; } // need_quest_id
		public string PartyName { get; set; } // party_name
		public string PartyLevel { get; set; } // party_level
		public string PartyArenaRankId { get; set; } // party_arena_rank_id
		public string DefaultArenaPoint { get; set; } // default_arena_point
		public string BurstStory { get; set; } // burst_story
		public string EncounterStory { get; set; } // encounter_story
		public string ThumbnailImageList { get; set; } // thumbnail_image_list
		public string DeleteFlg { get; set; } // delete_flg
		public string InsertDate { get; set; } // insert_date
		public string UpdateDate { get; set; } // update_date

		/// <summary>
		/// Same conversion pattern as the other factories: every listed key is converted to text,
		/// including party_level and default_arena_point, which hold numbers only as strings here.
		/// </summary>
		public static ArenaQuest createArenaQuest(IDictionary<string, object> param)
		{
			ArenaQuest result = new ArenaQuest();
			result.Id = Convert.ToString(param.TryGetValue("id"));
			result.QuestId = Convert.ToString(param.TryGetValue("quest_id"));
			result.ArenaSeasonId = Convert.ToString(param.TryGetValue("arena_season_id"));
			result.NeedArenaRankId = Convert.ToString(param.TryGetValue("need_arena_rank_id"));
			result.NeedQuestId = Convert.ToString(param.TryGetValue("need_quest_id"));
			result.PartyName = Convert.ToString(param.TryGetValue("party_name"));
			result.PartyLevel = Convert.ToString(param.TryGetValue("party_level"));
			result.PartyArenaRankId = Convert.ToString(param.TryGetValue("party_arena_rank_id"));
			result.DefaultArenaPoint = Convert.ToString(param.TryGetValue("default_arena_point"));
			result.BurstStory = Convert.ToString(param.TryGetValue("burst_story"));
			result.EncounterStory = Convert.ToString(param.TryGetValue("encounter_story"));
			result.ThumbnailImageList = Convert.ToString(param.TryGetValue("thumbnail_image_list"));
			result.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			result.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			result.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return result;
		}

		/// <summary>
		/// Declares fifteen TEXT columns with id as the primary key; the names must agree with
		/// those in the factory, serialize, deserialize and createTable.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			var param = new List<Schema>();
			param.Add(new Schema("TEXT", "id",
				Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT", "quest_id"));
			param.Add(new Schema("TEXT", "arena_season_id"));
			param.Add(new Schema("TEXT", "need_arena_rank_id"));
			param.Add(new Schema("TEXT", "need_quest_id"));
			param.Add(new Schema("TEXT", "party_name"));
			param.Add(new Schema("TEXT", "party_level"));
			param.Add(new Schema("TEXT", "party_arena_rank_id"));
			param.Add(new Schema("TEXT", "default_arena_point"));
			param.Add(new Schema("TEXT", "burst_story"));
			param.Add(new Schema("TEXT", "encounter_story"));
			param.Add(new Schema("TEXT", "thumbnail_image_list"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Emits the fifteen columns in schema order, each without a condition or conjunction.
		/// </summary>
		public override List<Column> serialize()
		{
			var param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("quest_id", QuestId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("arena_season_id", ArenaSeasonId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_arena_rank_id", NeedArenaRankId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("need_quest_id", NeedQuestId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("party_name", PartyName, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("party_level", PartyLevel, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("party_arena_rank_id", PartyArenaRankId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("default_arena_point", DefaultArenaPoint, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("burst_story", BurstStory, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("encounter_story", EncounterStory, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("thumbnail_image_list", ThumbnailImageList, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		/// <summary>
		/// Runs the base handling first and then assigns each property by direct cast, so every
		/// value in the Hashtable has to be a string or null.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestId = (string)param["quest_id"];
			ArenaSeasonId = (string)param["arena_season_id"];
			NeedArenaRankId = (string)param["need_arena_rank_id"];
			NeedQuestId = (string)param["need_quest_id"];
			PartyName = (string)param["party_name"];
			PartyLevel = (string)param["party_level"];
			PartyArenaRankId = (string)param["party_arena_rank_id"];
			DefaultArenaPoint = (string)param["default_arena_point"];
			BurstStory = (string)param["burst_story"];
			EncounterStory = (string)param["encounter_story"];
			ThumbnailImageList = (string)param["thumbnail_image_list"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Produces a new dictionary keyed by column name; because the keys match those
		/// createArenaQuest reads, a round trip through both keeps every field.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			var ret = new Dictionary<string,object>()
				{
					{"id", Id},
					{"quest_id", QuestId},
					{"arena_season_id", ArenaSeasonId},
					{"need_arena_rank_id", NeedArenaRankId},
					{"need_quest_id", NeedQuestId},
					{"party_name", PartyName},
					{"party_level", PartyLevel},
					{"party_arena_rank_id", PartyArenaRankId},
					{"default_arena_point", DefaultArenaPoint},
					{"burst_story", BurstStory},
					{"encounter_story", EncounterStory},
					{"thumbnail_image_list", ThumbnailImageList},
					{"delete_flg", DeleteFlg},
					{"insert_date", InsertDate},
					{"update_date", UpdateDate}
				};
			return ret;
		}
	}
}

namespace Model.Master
{
	/// <summary>
	/// Row model for the arena_quest_drop_rate table, with seven string properties matching seven
	/// TEXT columns.
	/// </summary>
	public class ArenaQuestDropRate : ModelBaseForMaster
	{
		public static class Constants
		{
			public const string TableName = "arena_quest_drop_rate";
		}

		public ArenaQuestDropRate()
		{
		}

		/// <summary>
		/// Kept equal to Constants.TableName so static and instance lookups name the same table.
		/// </summary>
		public override string TableName { get { return "arena_quest_drop_rate"; } }
		public string Id { get; set; } // id
		public string ArenaQuestId { get; set; } // arena_quest_id
		public string Level { get; set; } // level
		/// <summary>
		/// Held as text like every other field, so any numeric use needs parsing by the caller.
		/// </summary>
		public string DropRate { get; set; } // drop_rate
		public string DeleteFlg { get; set; } // delete_flg
		public string InsertDate { get; set; } // insert_date
		public string UpdateDate { get; set; } // update_date

		/// <summary>
		/// Converts each keyed value to text with Convert.ToString; the keys must match the column
		/// names declared in setSchema.
		/// </summary>
		public static ArenaQuestDropRate createArenaQuestDropRate(IDictionary<string, object> param)
		{
			ArenaQuestDropRate result = new ArenaQuestDropRate();
			result.Id = Convert.ToString(param.TryGetValue("id"));
			result.ArenaQuestId = Convert.ToString(param.TryGetValue("arena_quest_id"));
			result.Level = Convert.ToString(param.TryGetValue("level"));
			result.DropRate = Convert.ToString(param.TryGetValue("drop_rate"));
			result.DeleteFlg = Convert.ToString(param.TryGetValue("delete_flg"));
			result.InsertDate = Convert.ToString(param.TryGetValue("insert_date"));
			result.UpdateDate = Convert.ToString(param.TryGetValue("update_date"));
			return result;
		}

		/// <summary>
		/// Seven TEXT columns with id as the sole primary key, in the same order that serialize and
		/// createTable use.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			var param = new List<Schema>();
			param.Add(new Schema("TEXT", "id",
				Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT", "arena_quest_id"));
			param.Add(new Schema("TEXT", "level"));
			param.Add(new Schema("TEXT", "drop_rate"));
			param.Add(new Schema("TEXT", "delete_flg"));
			param.Add(new Schema("TEXT", "insert_date"));
			param.Add(new Schema("TEXT", "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Builds one Column per property, without conditions, and passes the list to the base
		/// serialize.
		/// </summary>
		public override List<Column> serialize()
		{
			var param = new List<Column>();
			param.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("arena_quest_id", ArenaQuestId, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("level", Level, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("drop_rate", DropRate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None));
			param.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None));
			return base.serialize(param);
		}

		/// <summary>
		/// Base handling runs before the string casts; a value stored as a number instead of a
		/// string throws here even though the factory would have accepted it.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			ArenaQuestId = (string)param["arena_quest_id"];
			Level = (string)param["level"];
			DropRate = (string)param["drop_rate"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		/// <summary>
		/// Returns a fresh dictionary under the same seven keys, so its result can be passed back
		/// to createArenaQuestDropRate.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			var ret = new Dictionary<string,object>()
				{
					{"id", Id},
					{"arena_quest_id", ArenaQuestId},
					{"level", Level},
					{"drop_rate", DropRate},
					{"delete_flg", DeleteFlg},
					{"insert_date", InsertDate},
					{"update_date", UpdateDate}
				};
			return ret;
		}
	}
}
