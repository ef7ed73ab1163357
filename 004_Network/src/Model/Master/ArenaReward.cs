/*
 * Maps one arena_reward row between three shapes: a loosely typed dictionary read by
 * createArenaReward, a Column list handed to the base class by serialize, and a Hashtable read
 * back by deserialize. Every property is a string and every schema column is declared TEXT, so
 * values such as rank bounds or win counts stay as text in this class. The same thirteen
 * snake_case keys appear in createArenaReward, setSchema, serialize, deserialize and createTable.
 * Adding or renaming a column means editing all five lists together.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class ArenaReward : ModelBaseForMaster
	{
		public ArenaReward():base()
		{
		}

		/// <summary>
		/// Returns the same text as Constants.TableName below. The two must stay identical, since
		/// the constant can be read without an instance and the property only through one.
		/// </summary>
		public override string TableName {
			get {
				return "arena_reward";
			}
		}
		public string Id { get; set;}
		public string ArenaSeasonId { get; set;}
		public string RewardType { get; set;}
		public string TopRankNo { get; set;}
		public string BottomRankNo { get; set;}
		public string ArenaPoint { get; set;}
		public string WinCount { get; set;}
		public string GiftDate { get; set;}
		public string GiftBoxCaption { get; set;}
		public string MessageId { get; set;}
		public string DeleteFlg { get; set;}
		public string InsertDate { get; set;}
		public string UpdateDate { get; set;}

		/// <summary>
		/// Each key is looked up through ModelsHelper.TryGetValue and the result passed to
		/// Convert.ToString(object). A numeric value such as 3 therefore becomes "3", and a null
		/// value becomes an empty string rather than null.
		/// </summary>
		public static ArenaReward createArenaReward(IDictionary<string,object> param)
		{
			ArenaReward entity = new ArenaReward();
			entity.Id = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "id"));
			entity.ArenaSeasonId = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "arena_season_id"));
			entity.RewardType = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "reward_type"));
			entity.TopRankNo = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "top_rank_no"));
			entity.BottomRankNo = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "bottom_rank_no"));
			entity.ArenaPoint = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "arena_point"));
			entity.WinCount = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "win_count"));
			entity.GiftDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "gift_date"));
			entity.GiftBoxCaption = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "gift_box_caption"));
			entity.MessageId = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "message_id"));
			entity.DeleteFlg = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "delete_flg"));
			entity.InsertDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "insert_date"));
			entity.UpdateDate = Convert.ToString(ModelsHelper.TryGetValue<string,object>(param, "update_date"));
			return entity;
		}

		
		/// <summary>
		/// The incoming list is ignored. A fresh list is built in which only id carries the primary
		/// key attribute, and it is passed to the base implementation in the same column order that
		/// serialize uses.
		/// </summary>
		protected override void setSchema (List<Schema> Param)
		{
			List<Schema> param = new List<Schema>();
			param.Add(new Schema("TEXT",  "id", Schema.Attribute.Primary_Key));
			param.Add(new Schema("TEXT",  "arena_season_id"));
			param.Add(new Schema("TEXT",  "reward_type"));
			param.Add(new Schema("TEXT",  "top_rank_no"));
			param.Add(new Schema("TEXT",  "bottom_rank_no"));
			param.Add(new Schema("TEXT",  "arena_point"));
			param.Add(new Schema("TEXT",  "win_count"));
			param.Add(new Schema("TEXT",  "gift_date"));
			param.Add(new Schema("TEXT",  "gift_box_caption"));
			param.Add(new Schema("TEXT",  "message_id"));
			param.Add(new Schema("TEXT",  "delete_flg"));
			param.Add(new Schema("TEXT",  "insert_date"));
			param.Add(new Schema("TEXT",  "update_date"));
			base.setSchema(param);
		}

		/// <summary>
		/// Pairs each column name with its property value in schema order. The caller receives the
		/// list returned by base.serialize, not this local list.
		/// </summary>
		public override List<Column> serialize ()
		{
			List<Column> param = new List<Column>();
			param.Add(new Column("id", this.Id));
			param.Add(new Column("arena_season_id", this.ArenaSeasonId));
			param.Add(new Column("reward_type", this.RewardType));
			param.Add(new Column("top_rank_no", this.TopRankNo));
			param.Add(new Column("bottom_rank_no", this.BottomRankNo));
			param.Add(new Column("arena_point", this.ArenaPoint));
			param.Add(new Column("win_count", this.WinCount));
			param.Add(new Column("gift_date", this.GiftDate));
			param.Add(new Column("gift_box_caption", this.GiftBoxCaption));
			param.Add(new Column("message_id", this.MessageId));
			param.Add(new Column("delete_flg", this.DeleteFlg));
			param.Add(new Column("insert_date", this.InsertDate));
			param.Add(new Column("update_date", this.UpdateDate));
			return base.serialize(param);
		}

		/// <summary>
		/// The base class reads the Hashtable first, then each property is set by a direct cast. A
		/// missing key gives null, where createArenaReward would give an empty string, and a
		/// non-string value throws InvalidCastException.
		/// </summary>
		public override void deserialize (Hashtable param)
		{
			base.deserialize (param);
			this.Id = (string)param["id"];
			this.ArenaSeasonId = (string)param["arena_season_id"];
			this.RewardType = (string)param["reward_type"];
			this.TopRankNo = (string)param["top_rank_no"];
			this.BottomRankNo = (string)param["bottom_rank_no"];
			this.ArenaPoint = (string)param["arena_point"];
			this.WinCount = (string)param["win_count"];
			this.GiftDate = (string)param["gift_date"];
			this.GiftBoxCaption = (string)param["gift_box_caption"];
			this.MessageId = (string)param["message_id"];
			this.DeleteFlg = (string)param["delete_flg"];
			this.InsertDate = (string)param["insert_date"];
			this.UpdateDate = (string)param["update_date"];
		}
		
		/// <summary>
		/// Dictionary.Add throws on a repeated key, so each column name may appear only once here.
		/// Null properties are stored as null values instead of being skipped.
		/// </summary>
		public Dictionary<string,object> createTable()
		{
			Dictionary<string, object> param =  new Dictionary<string, object>();
			param.Add("id", this.Id);
			param.Add("arena_season_id", this.ArenaSeasonId);
			param.Add("reward_type", this.RewardType);
			param.Add("top_rank_no", this.TopRankNo);
			param.Add("bottom_rank_no", this.BottomRankNo);
			param.Add("arena_point", this.ArenaPoint);
			param.Add("win_count", this.WinCount);
			param.Add("gift_date", this.GiftDate);
			param.Add("gift_box_caption", this.GiftBoxCaption);
			param.Add("message_id", this.MessageId);
			param.Add("delete_flg", this.DeleteFlg);
			param.Add("insert_date", this.InsertDate);
			param.Add("update_date", this.UpdateDate);
			return param;
		}

		/// <summary>
		/// Compile-time copy of the table name, so code without an instance can name the table.
		/// </summary>
		public static class Constants
		{
			public const string TableName = "arena_reward";
		}
	}
}
