/*
 * Maps one arena_season row between a dictionary, a Column list for the base class, a Hashtable
 * and a plain dictionary. It keeps fifteen string properties, and the schema declares every column
 * TEXT with id as the sole primary key. Values such as start and end dates, rival level bounds and
 * appear rates are therefore held as unparsed text here. The fifteen keys are spelled out
 * separately in createArenaSeason, setSchema, serialize, deserialize and createTable. A new column
 * has to be added to each of those lists, and to the property list, to round-trip.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class ArenaSeason : ModelBaseForMaster
	{
		public ArenaSeason():base()
		{
		}

		/// <summary>
		/// Must match Constants.TableName exactly; the property gives instance access and the
		/// constant gives static access.
		/// </summary>
		public override string TableName {
			get {
				return "arena_season";
			}
		}
		public string Id { get; set;}
		public string ArenaSeasonGroupId { get; set;}
		public string Name { get; set;}
		public string DisplayMonth { get; set;}
		public string DisplayNumber { get; set;}
		public string StartDate { get; set;}
		public string RivalMaxLevel { get; set;}
		public string RivalMinLevel { get; set;}
		public string QuestAppearBaseRate { get; set;}
		public string QuestAppearUpRate { get; set;}
		public string EndDate { get; set;}
		public string ResetDate { get; set;}
		public string DeleteFlg { get; set;}
		public string InsertDate { get; set;}
		public string UpdateDate { get; set;}

		/// <summary>
		/// Values are read with ModelsHelper.TryGetValue and passed through
		/// Convert.ToString(object). A numeric rival level of 10 becomes "10", and a null value
		/// becomes an empty string, so after this method no property holds null from a null value.
		/// </summary>
		public static ArenaSeason createArenaSeason(IDictionary<string,object> param)
		{
			ArenaSeason entity = new ArenaSeason();
			entity.Id = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
			entity.ArenaSeasonGroupId = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "arena_season_group_id"));
			entity.Name = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "name"));
			entity.DisplayMonth = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "display_month"));
			entity.DisplayNumber = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "display_number"));
			entity.StartDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "start_date"));
			entity.RivalMaxLevel = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "rival_max_level"));
			entity.RivalMinLevel = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "rival_min_level"));
			entity.QuestAppearBaseRate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "quest_appear_base_rate"));
			entity.QuestAppearUpRate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "quest_appear_up_rate"));
			entity.EndDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "end_date"));
			entity.ResetDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "reset_date"));
			entity.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "delete_flg"));
			entity.InsertDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "insert_date"));
			entity.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
			return entity;
		}

		
		/// <summary>
		/// The argument is not used. The method builds a new fifteen-column list, all TEXT, marks
		/// only id as primary key, and passes it to the base implementation in the order serialize
		/// follows.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT",  "arena_season_group_id"));
			param.Add(new Schema("TEXT",  "name"));
			param.Add(new Schema("TEXT",  "display_month"));
			param.Add(new Schema("TEXT",  "display_number"));
			param.Add(new Schema("TEXT",  "start_date"));
			param.Add(new Schema("TEXT",  "rival_max_level"));
			param.Add(new Schema("TEXT",  "rival_min_level"));
			param.Add(new Schema("TEXT",  "quest_appear_base_rate"));
			param.Add(new Schema("TEXT",  "quest_appear_up_rate"));
			param.Add(new Schema("TEXT",  "end_date"));
			param.Add(new Schema("TEXT",  "reset_date"));
			param.Add(new Schema("TEXT",  "delete_flg"));
			param.Add(new Schema("TEXT",  "insert_date"));
			param.Add(new Schema("TEXT",  "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Lists the columns in schema order, with RivalMaxLevel before RivalMinLevel just as in
		/// setSchema. The returned list is whatever base.serialize produces from it.
		/// </summary>
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", this.Id));
			param.Add(new Column("arena_season_group_id", this.ArenaSeasonGroupId));
			param.Add(new Column("name", this.Name));
			param.Add(new Column("display_month", this.DisplayMonth));
			param.Add(new Column("display_number", this.DisplayNumber));
			param.Add(new Column("start_date", this.StartDate));
			param.Add(new Column("rival_max_level", this.RivalMaxLevel));
			param.Add(new Column("rival_min_level", this.RivalMinLevel));
			param.Add(new Column("quest_appear_base_rate", this.QuestAppearBaseRate));
			param.Add(new Column("quest_appear_up_rate", this.QuestAppearUpRate));
			param.Add(new Column("end_date", this.EndDate));
			param.Add(new Column("reset_date", this.ResetDate));
			param.Add(new Column("delete_flg", this.DeleteFlg));
			param.Add(new Column("insert_date", this.InsertDate));
			param.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// The base class reads the table before any property is set. Each property then takes a
		/// direct string cast, so an absent key yields null while a non-string entry, such as a
		/// boxed integer, throws InvalidCastException. This differs from createArenaSeason, which
		/// always produces text.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			this.Id = (string)param["id"];
			this.ArenaSeasonGroupId = (string)param["arena_season_group_id"];
			this.Name = (string)param["name"];
			this.DisplayMonth = (string)param["display_month"];
			this.DisplayNumber = (string)param["display_number"];
			this.StartDate = (string)param["start_date"];
			this.RivalMaxLevel = (string)param["rival_max_level"];
			this.RivalMinLevel = (string)param["rival_min_level"];
			this.QuestAppearBaseRate = (string)param["quest_appear_base_rate"];
			this.QuestAppearUpRate = (string)param["quest_appear_up_rate"];
			this.EndDate = (string)param["end_date"];
			this.ResetDate = (string)param["reset_date"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
		
		/// <summary>
		/// The fifteen keys must be distinct, or Dictionary.Add throws ArgumentException. Null
		/// properties are added as null values, so the dictionary always has fifteen entries.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			Dictionary<string, object> param =  new Dictionary<string, object>();
			param.Add("id", this.Id);
			param.Add("arena_season_group_id", this.ArenaSeasonGroupId);
			param.Add("name", this.Name);
			param.Add("display_month", this.DisplayMonth);
			param.Add("display_number", this.DisplayNumber);
			param.Add("start_date", this.StartDate);
			param.Add("rival_max_level", this.RivalMaxLevel);
			param.Add("rival_min_level", this.RivalMinLevel);
			param.Add("quest_appear_base_rate", this.QuestAppearBaseRate);
			param.Add("quest_appear_up_rate", this.QuestAppearUpRate);
			param.Add("end_date", this.EndDate);
			param.Add("reset_date", this.ResetDate);
			param.Add("delete_flg", this.DeleteFlg);
			param.Add("insert_date", this.InsertDate);
			param.Add("update_date", this.UpdateDate);
			return param;
		}

		/// <summary>
		/// Static copy of the table name for code that has no ArenaSeason instance.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "arena_season";
		}
	}
}
