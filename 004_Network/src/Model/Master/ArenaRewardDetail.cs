/*
 * Maps one arena_reward_detail row between a loosely typed dictionary, the Column list passed to
 * the base class, a Hashtable and a plain dictionary. It holds ten string properties stored in
 * TEXT columns, with id as the only primary key. The column names are repeated in
 * createArenaRewardDetail, setSchema, serialize, deserialize and createTable, and all five lists
 * must change together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class ArenaRewardDetail : ModelBaseForMaster
	{
		public ArenaRewardDetail():base()
		{
		}

		/// <summary>
		/// Kept equal to Constants.TableName so the instance and static spellings of the table
		/// cannot drift apart.
		/// </summary>
		public override string TableName {
			get {
				return "arena_reward_detail";
			}
		}
		public string Id { get; set;}
		public string ArenaRewardId { get; set;}
		public string Type { get; set;}
		public string ObjectId { get; set;}
		public string Count { get; set;}
		public string Exp { get; set;}
		public string Level { get; set;}
		public string DeleteFlg { get; set;}
		public string InsertDate { get; set;}
		public string UpdateDate { get; set;}

		/// <summary>
		/// Convert.ToString(object) turns any looked-up value into text. A count of 5 becomes "5",
		/// and a null becomes an empty string.
		/// </summary>
		public static ArenaRewardDetail createArenaRewardDetail(IDictionary<string,object> param)
		{
			ArenaRewardDetail entity = new ArenaRewardDetail();
			entity.Id = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
			entity.ArenaRewardId = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "arena_reward_id"));
			entity.Type = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "type"));
			entity.ObjectId = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "object_id"));
			entity.Count = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "count"));
			entity.Exp = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "exp"));
			entity.Level = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "level"));
			entity.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "delete_flg"));
			entity.InsertDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "insert_date"));
			entity.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
			return entity;
		}

		
		/// <summary>
		/// Builds its own list and ignores the argument. All ten columns are TEXT, and id alone is
		/// marked primary key.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT",  "arena_reward_id"));
			param.Add(new Schema("TEXT",  "type"));
			param.Add(new Schema("TEXT",  "object_id"));
			param.Add(new Schema("TEXT",  "count"));
			param.Add(new Schema("TEXT",  "exp"));
			param.Add(new Schema("TEXT",  "level"));
			param.Add(new Schema("TEXT",  "delete_flg"));
			param.Add(new Schema("TEXT",  "insert_date"));
			param.Add(new Schema("TEXT",  "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Column order mirrors setSchema, and the result comes from base.serialize.
		/// </summary>
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", this.Id));
			param.Add(new Column("arena_reward_id", this.ArenaRewardId));
			param.Add(new Column("type", this.Type));
			param.Add(new Column("object_id", this.ObjectId));
			param.Add(new Column("count", this.Count));
			param.Add(new Column("exp", this.Exp));
			param.Add(new Column("level", this.Level));
			param.Add(new Column("delete_flg", this.DeleteFlg));
			param.Add(new Column("insert_date", this.InsertDate));
			param.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// After the base class processes the table, each property is cast straight to string. A
		/// key that is absent leaves the property null, and a stored number rather than a string
		/// throws InvalidCastException.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			this.Id = (string)param["id"];
			this.ArenaRewardId = (string)param["arena_reward_id"];
			this.Type = (string)param["type"];
			this.ObjectId = (string)param["object_id"];
			this.Count = (string)param["count"];
			this.Exp = (string)param["exp"];
			this.Level = (string)param["level"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
		
		/// <summary>
		/// Each key is added once, because a duplicate would make Dictionary.Add throw. Property
		/// values go in as they are, nulls included.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			Dictionary<string, object> param =  new Dictionary<string, object>();
			param.Add("id", this.Id);
			param.Add("arena_reward_id", this.ArenaRewardId);
			param.Add("type", this.Type);
			param.Add("object_id", this.ObjectId);
			param.Add("count", this.Count);
			param.Add("exp", this.Exp);
			param.Add("level", this.Level);
			param.Add("delete_flg", this.DeleteFlg);
			param.Add("insert_date", this.InsertDate);
			param.Add("update_date", this.UpdateDate);
			return param;
		}

		/// <summary>
		/// Holds the table name as a constant for use without an instance.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "arena_reward_detail";
		}
	}
}
