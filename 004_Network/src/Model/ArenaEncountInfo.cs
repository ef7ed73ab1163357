/*
 * Maps an arena encounter row, made of an id and an is_new value, between an input dictionary, a
 * Hashtable of strings, and the text columns written by serialize and createTable.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using System.Collections;

namespace Model
{
	public class ArenaEncountInfo : ModelBase
	{
		public static class Constants
		{
			public const string TableName = "arenaEncountInfo";
		}

		public override string TableName{ get{ return "arenaEncountInfo";} }
		
		public long Id { get; set; }
		public long IsNew { get; set; }

		/// <summary>
		/// Convert.ToInt64 turns a null from TryGetValue into 0 and parses string values, so "1"
		/// becomes 1.
		/// </summary>
		public static ArenaEncountInfo createArenaEncountInfo(IDictionary<string, object> param)
		{
			ArenaEncountInfo model = new ArenaEncountInfo();
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.IsNew = Convert.ToInt64(ModelsHelper.TryGetValue(param, "is_new"));

			return model;
		}

		#region serialize
		/// <summary>
		/// Param is ignored. Both columns are TEXT, and neither is marked as a primary key.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> listSchema = new List<Schema>();
			listSchema.Add(new UnityLibs.Schema("TEXT", "id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "is_new"));
			base.setSchema(listSchema);
		}
		
		public override List<Column> serialize()
		{
			List<Column> listSerializeParam = new List<Column>();
			listSerializeParam.Add(new Column("id", Id.ToString()));	
			listSerializeParam.Add(new Column("is_new", IsNew.ToString()));	
			return base.serialize(listSerializeParam);
		}
		
		/// <summary>
		/// Both values must be strings holding whole numbers. long.Parse throws on a missing key or
		/// on text that is not numeric.
		/// </summary>
		public override void deserialize(Hashtable param)
		{	
			base.deserialize(param);
			this.Id = long.Parse((string)param["id"]);	
			this.IsNew = long.Parse((string)param["is_new"]);	
		}

		
		public Dictionary<string, object> createTable()
		{		
			Dictionary<string, object> table = new Dictionary<string, object>();	
			table.Add("id", Id.ToString());	
			table.Add("is_new", IsNew.ToString());	
			return table;
		}
		#endregion serialize
	}
}
