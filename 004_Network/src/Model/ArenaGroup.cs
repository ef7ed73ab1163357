/*
 * Maps an arena group row, holding its season group id, season id and point total, between an
 * input dictionary, a Hashtable of strings, and the text columns written by serialize and
 * createTable. The same three snake_case keys are used on every path.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using System.Collections;

namespace Model
{
	public class ArenaGroup : ModelBase
	{
		public static class Constants
		{
			public const string TableName = "arenaGroup";
		}

		public override string TableName{ get{ return "arenaGroup";} }
		
		public long ArenaSeasonGroupId { get; set; }
		public long ArenaSeasonId { get; set; }
		public long ArenaPoint { get; set; }

		/// <summary>
		/// A null from TryGetValue becomes 0 through Convert.ToInt64, and a string value such as
		/// "1500" is parsed to 1500.
		/// </summary>
		public static ArenaGroup createArenaGroup(IDictionary<string, object> param)
		{
			ArenaGroup model = new ArenaGroup();
			model.ArenaSeasonGroupId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_season_group_id"));
			model.ArenaSeasonId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_season_id"));
			model.ArenaPoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "arena_point"));

			return model;
		}

		#region serialize
		/// <summary>
		/// Param is ignored. All three columns are TEXT, and no column carries the Primary_Key
		/// attribute.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> listSchema = new List<Schema>();
			listSchema.Add(new UnityLibs.Schema("TEXT", "arena_season_group_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "arena_season_id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "arena_point"));
			base.setSchema(listSchema);
		}
		
		public override List<Column> serialize()
		{
			List<Column> listSerializeParam = new List<Column>();
			listSerializeParam.Add(new Column("arena_season_group_id", ArenaSeasonGroupId.ToString()));	
			listSerializeParam.Add(new Column("arena_season_id", ArenaSeasonId.ToString()));	
			listSerializeParam.Add(new Column("arena_point", ArenaPoint.ToString()));	
			return base.serialize(listSerializeParam);
		}
		
		/// <summary>
		/// Every value goes through long.Parse, so a missing key, a value that is not a string, or
		/// text such as "abc" throws instead of defaulting to 0.
		/// </summary>
		public override void deserialize(Hashtable param)
		{	
			base.deserialize(param);
			this.ArenaSeasonGroupId = long.Parse((string)param["arena_season_group_id"]);	
			this.ArenaSeasonId = long.Parse((string)param["arena_season_id"]);	
			this.ArenaPoint = long.Parse((string)param["arena_point"]);	
		}

		
		/// <summary>
		/// Returns text values, so an ArenaPoint of 1500 appears as "1500".
		/// </summary>
		public Dictionary<string, object> createTable()
		{		
			Dictionary<string, object> table = new Dictionary<string, object>();	
			table.Add("arena_season_group_id", ArenaSeasonGroupId.ToString());	
			table.Add("arena_season_id", ArenaSeasonId.ToString());	
			table.Add("arena_point", ArenaPoint.ToString());	
			return table;
		}
		#endregion serialize
	}
}
