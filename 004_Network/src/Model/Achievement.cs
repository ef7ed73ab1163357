/*
 * Maps one achievement row between three shapes: a dictionary read by createAchievement, a
 * Hashtable of strings read by deserialize, and the Column list or dictionary produced by
 * serialize and createTable. All seven fields use the same snake_case keys on every path, and
 * numbers are kept as text in the table.
 */
using System;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;
using System.Collections;

namespace Model
{
	public class Achievement : ModelBase
	{
		public static class Constants
		{
			public const string TableName = "achievement";
		}

		public override string TableName{ get{ return "achievement";} }
		
		public long Id { get; set; }
		public long Point { get; set; }
		public long MasterPoint { get; set; }
		public long ClearFlg { get; set; }
		public long RewardFlg { get; set; }
		public long GiftFlg { get; set; }
		public string UpdateDate { get; set; }

		/// <summary>
		/// Missing values depend on ModelsHelper.TryGetValue. If it returns null, Convert.ToInt64
		/// gives 0 and Convert.ToString gives an empty string. A string value such as "120"
		/// converts to 120.
		/// </summary>
		public static Achievement createAchievement(IDictionary<string, object> param)
		{
			Achievement model = new Achievement();
			model.Id = Convert.ToInt64(ModelsHelper.TryGetValue(param, "id"));
			model.Point = Convert.ToInt64(ModelsHelper.TryGetValue(param, "point"));
			model.MasterPoint = Convert.ToInt64(ModelsHelper.TryGetValue(param, "master_point"));
			model.ClearFlg = Convert.ToInt64(ModelsHelper.TryGetValue(param, "clear_flg"));
			model.RewardFlg = Convert.ToInt64(ModelsHelper.TryGetValue(param, "reward_flg"));
			model.GiftFlg = Convert.ToInt64(ModelsHelper.TryGetValue(param, "gift_flg"));
			model.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));

			return model;
		}

		#region serialize
		/// <summary>
		/// The Param argument is ignored. Every column is declared TEXT with no primary key, in the
		/// same order in which serialize emits them.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
		{
			List<Schema> listSchema = new List<Schema>();
			listSchema.Add(new UnityLibs.Schema("TEXT", "id"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "point"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "master_point"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "clear_flg"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "reward_flg"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "gift_flg"));
			listSchema.Add(new UnityLibs.Schema("TEXT", "update_date"));
			base.setSchema(listSchema);
		}
		
		public override List<Column> serialize()
		{
			List<Column> listSerializeParam = new List<Column>();
			listSerializeParam.Add(new Column("id", Id.ToString()));	
			listSerializeParam.Add(new Column("point", Point.ToString()));	
			listSerializeParam.Add(new Column("master_point", MasterPoint.ToString()));	
			listSerializeParam.Add(new Column("clear_flg", ClearFlg.ToString()));	
			listSerializeParam.Add(new Column("reward_flg", RewardFlg.ToString()));	
			listSerializeParam.Add(new Column("gift_flg", GiftFlg.ToString()));	
			listSerializeParam.Add(new Column("update_date", UpdateDate));	
			return base.serialize(listSerializeParam);
		}
		
		/// <summary>
		/// Each numeric value must be a string holding a whole number. long.Parse throws on null,
		/// as from a missing key, or on text like "1.5", and a value that is not a string fails the
		/// cast. UpdateDate alone is copied as it is.
		/// </summary>
		public override void deserialize(Hashtable param)
		{	
			base.deserialize(param);
			this.Id = long.Parse((string)param["id"]);	
			this.Point = long.Parse((string)param["point"]);	
			this.MasterPoint = long.Parse((string)param["master_point"]);	
			this.ClearFlg = long.Parse((string)param["clear_flg"]);	
			this.RewardFlg = long.Parse((string)param["reward_flg"]);	
			this.GiftFlg = long.Parse((string)param["gift_flg"]);	
			this.UpdateDate = (string)param["update_date"];	
		}

		
		/// <summary>
		/// Builds the same keys with the same string values as serialize, so its output can be fed
		/// back into createAchievement. For example, Point 120 is stored as "120" and read back as
		/// 120.
		/// </summary>
		public Dictionary<string, object> createTable()
		{		
			Dictionary<string, object> table = new Dictionary<string, object>();	
			table.Add("id", Id.ToString());	
			table.Add("point", Point.ToString());	
			table.Add("master_point", MasterPoint.ToString());	
			table.Add("clear_flg", ClearFlg.ToString());	
			table.Add("reward_flg", RewardFlg.ToString());	
			table.Add("gift_flg", GiftFlg.ToString());	
			table.Add("update_date", UpdateDate);	
			return table;
		}
		#endregion serialize
	}
}
