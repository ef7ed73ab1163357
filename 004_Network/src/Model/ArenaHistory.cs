/*
 * Maps one arena battle record between an input dictionary, a Hashtable of strings, and the text
 * columns written by serialize and createTable. Numeric fields are stored as text and parsed back
 * with long.Parse. The replay, date and name strings pass through unchanged.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using System.Collections;

namespace Model
{
	public class ArenaHistory : ModelBase
	{
		public static class Constants
		{
			public const string TableName = "arenaHistory";
		}

		public override string TableName{ get{ return "arenaHistory";} }
		
		public long Id { get; set; }
		public long TargetUserId { get; set; }
		public long ResultStatus { get; set; }
		public string ReplayData { get; set; }
		public string InsertDate { get; set; }
		public long Type { get; set; }
		public long Result { get; set; }
		public long ArenaQuestId { get; set; }
		public string Name { get; set; }
		public long Rank { get; set; }
		public long Level { get; set; }
		public long CharacterFormId { get; set; }
		public long UserCharacterFormId { get; set; }
		public long ArenaRankId { get; set; }
		/// <summary>Length of the recorded battle, in seconds.</summary>
		public long ReplayTime { get; set; }

		/// <summary>
		/// Reads fifteen keys. Any value that TryGetValue returns as null becomes 0 for the numeric
		/// fields and an empty string for ReplayData, InsertDate and Name. A string such as "42"
		/// converts to 42.
		/// </summary>
		public static ArenaHistory createArenaHistory(IDictionary<string, object> param)
		{
			ArenaHistory model = new ArenaHistory();
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.TargetUserId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "target_user_id"));
			model.ResultStatus = Convert.ToInt64(ModelsHelper.TryGetValue(param, "result_status"));
			model.ReplayData = Convert.ToString(ModelsHelper.TryGetValue(param, "replay_data"));
			model.InsertDate = Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			model.Type = Convert.ToInt64(ModelsHelper.TryGetValue(param, "type"));
			model.Result = Convert.ToInt64(ModelsHelper.TryGetValue(param, "result"));
			model.ArenaQuestId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_quest_id"));
			model.Name = Convert.ToString(ModelsHelper.TryGetValue(param, "name"));
			model.Rank = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank"));
			model.Level = Convert.ToInt64(ModelsHelper.TryGetValue(param, "level"));
			model.CharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "character_form_id"));
			model.UserCharacterFormId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "user_character_form_id"));
			model.ArenaRankId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_rank_id"));
			// replay_time is the one key read here that setSchema, serialize, deserialize and
			// createTable all leave out, so ReplayTime is set only on objects built by this
			// method.
			model.ReplayTime = Convert.ToInt64(ModelsHelper.TryGetValue(param, "replay_time"));

			return model;
		}

		#region serialize
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> listSchema = new List<Schema>();
			// Marking id as Primary_Key makes it the column that identifies each stored record.
			// The other thirteen columns are plain TEXT, and the Param argument is ignored.
			listSchema.Add(new UnityLibs.Schema("TEXT", "id", UnityLibs.Schema.Attribute.Primary_Key));
			listSchema.Add(new UnityLibs.Schema("TEXT", "target_user_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "result_status"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "replay_data"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "insert_date"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "type"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "result"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "arena_quest_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "name"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "rank"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "level"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "character_form_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "user_character_form_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "arena_rank_id"));
			base.setSchema(listSchema);
		}
		
		/// <summary>
		/// Emits fourteen columns in schema order. The three string fields are passed as they are,
		/// so a null ReplayData, InsertDate or Name stays null here, while the numeric fields are
		/// always text.
		/// </summary>
		public override List<Column> serialize()
		{
			List<Column> listSerializeParam = new List<Column>();
			listSerializeParam.Add(new Column("id", Id.ToString()));	
			listSerializeParam.Add(new Column("target_user_id", TargetUserId.ToString()));	
			listSerializeParam.Add(new Column("result_status", ResultStatus.ToString()));	
			listSerializeParam.Add(new Column("replay_data", ReplayData));	
			listSerializeParam.Add(new Column("insert_date", InsertDate));	
			listSerializeParam.Add(new Column("type", Type.ToString()));	
			listSerializeParam.Add(new Column("result", Result.ToString()));	
			listSerializeParam.Add(new Column("arena_quest_id", ArenaQuestId.ToString()));	
			listSerializeParam.Add(new Column("name", Name));	
			listSerializeParam.Add(new Column("rank", Rank.ToString()));	
			listSerializeParam.Add(new Column("level", Level.ToString()));	
			listSerializeParam.Add(new Column("character_form_id", CharacterFormId.ToString()));	
			listSerializeParam.Add(new Column("user_character_form_id", UserCharacterFormId.ToString()));	
			listSerializeParam.Add(new Column("arena_rank_id", ArenaRankId.ToString()));	
			return base.serialize(listSerializeParam);
		}
		
		/// <summary>
		/// The eleven numeric values go through long.Parse and throw when missing or not numeric,
		/// for example "12a". ReplayData, InsertDate and Name are cast without parsing, so a
		/// missing key leaves them null. ReplayTime is not touched and keeps its current value.
		/// </summary>
		public override void deserialize(Hashtable param)
		{	
			base.deserialize(param);
			this.Id = long.Parse((string)param["id"]);	
			this.TargetUserId = long.Parse((string)param["target_user_id"]);	
			this.ResultStatus = long.Parse((string)param["result_status"]);	
			this.ReplayData = (string)param["replay_data"];	
			this.InsertDate = (string)param["insert_date"];	
			this.Type = long.Parse((string)param["type"]);	
			this.Result = long.Parse((string)param["result"]);	
			this.ArenaQuestId = long.Parse((string)param["arena_quest_id"]);	
			this.Name = (string)param["name"];	
			this.Rank = long.Parse((string)param["rank"]);	
			this.Level = long.Parse((string)param["level"]);	
			this.CharacterFormId = long.Parse((string)param["character_form_id"]);	
			this.UserCharacterFormId = long.Parse((string)param["user_character_form_id"]);	
			this.ArenaRankId = long.Parse((string)param["arena_rank_id"]);	
		}

		
		/// <summary>
		/// Produces the same fourteen keys as serialize, each with its string form, for example
		/// Rank 3 as "3". The result can be passed to createArenaHistory, which converts the
		/// strings back.
		/// </summary>
		public Dictionary<string, object> createTable()
		{		
			Dictionary<string, object> table = new Dictionary<string, object>();	
			table.Add("id", Id.ToString());	
			table.Add("target_user_id", TargetUserId.ToString());	
			table.Add("result_status", ResultStatus.ToString());	
			table.Add("replay_data", ReplayData);	
			table.Add("insert_date", InsertDate);	
			table.Add("type", Type.ToString());	
			table.Add("result", Result.ToString());	
			table.Add("arena_quest_id", ArenaQuestId.ToString());	
			table.Add("name", Name);	
			table.Add("rank", Rank.ToString());	
			table.Add("level", Level.ToString());	
			table.Add("character_form_id", CharacterFormId.ToString());	
			table.Add("user_character_form_id", UserCharacterFormId.ToString());	
			table.Add("arena_rank_id", ArenaRankId.ToString());	
			return table;
		}
		#endregion serialize
	}
}
