/*
 * Represents one row of the quest_ranking_reward_detail master table, with ten string fields that
 * include a type, an object id, a count, exp and a level. An instance comes either from
 * createQuestRankingRewardDetail, which reads a dictionary and converts each value to text, or
 * from deserialize, which loads a Hashtable after the base class. setSchema declares the TEXT
 * columns with id as primary key, and serialize returns the fields as columns in the same order.
 * All four methods list the same keys, so a field added to one must be added to all of them.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class QuestRankingRewardDetail : ModelBaseForMaster {
        public string Id;
        /// <summary>
        /// Holds the value stored under quest_ranking_reward_id.
        /// </summary>
        public string QuestRankingRewardId;
        public string Type;
        public string ObjectId;
        /// <summary>
        /// Count, Exp and Level are strings, so arithmetic on them needs parsing first; an empty or
        /// non-numeric value would then need handling by the caller.
        /// </summary>
        public string Count;
        public string Exp;
        public string Level;
        public string DeleteFlg;
        public string InsertDate;
        public string UpdateDate;

		public QuestRankingRewardDetail():base(){
		}

		public override string TableName
		{
			get { return Constants.TableName; }
		}
		
		/// <summary>
		/// Each value goes through Convert.ToString. A count of 3 and a level of 1 delivered as
		/// integers become "3" and "1", which keeps the factory working when a source mixes numbers
		/// and text.
		/// </summary>
		public static QuestRankingRewardDetail createQuestRankingRewardDetail(IDictionary<string, object> param)
		{
			QuestRankingRewardDetail result = new QuestRankingRewardDetail();
			result.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			result.QuestRankingRewardId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_ranking_reward_id"));
			result.Type = System.Convert.ToString(ModelsHelper.TryGetValue(param, "type"));
			result.ObjectId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "object_id"));
			result.Count = System.Convert.ToString(ModelsHelper.TryGetValue(param, "count"));
			result.Exp = System.Convert.ToString(ModelsHelper.TryGetValue(param, "exp"));
			result.Level = System.Convert.ToString(ModelsHelper.TryGetValue(param, "level"));
			result.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			result.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			result.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return result;
		}

		/// <summary>
		/// Declares ten TEXT columns with id as primary key and hands them to the base class. The
		/// order mirrors serialize.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
        {
			List<Schema> Params = new List<Schema>();
			
			Params.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key })); 
			Params.Add(new Schema("TEXT", "quest_ranking_reward_id")); 
			Params.Add(new Schema("TEXT", "type")); 
			Params.Add(new Schema("TEXT", "object_id")); 
			Params.Add(new Schema("TEXT", "count")); 
			Params.Add(new Schema("TEXT", "exp")); 
			Params.Add(new Schema("TEXT", "level")); 
			Params.Add(new Schema("TEXT", "delete_flg")); 
			Params.Add(new Schema("TEXT", "insert_date")); 
			Params.Add(new Schema("TEXT", "update_date")); 
			
			base.setSchema(Params);
		}

		/// <summary>
		/// Pairs each key with its field, with no condition or conjunction type, and returns the
		/// list produced by base.serialize.
		/// </summary>
		public override List<Column> serialize() {
			List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_ranking_reward_id", QuestRankingRewardId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("type", Type, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("object_id", ObjectId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("count", Count, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("exp", Exp, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("level", Level, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			return base.serialize(columns);
		}
		
		/// <summary>
		/// Fills the base part first, then casts each entry. An absent key leaves null, while a
		/// boxed number such as count 3 throws InvalidCastException, unlike the converting factory.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestRankingRewardId = (string)param["quest_ranking_reward_id"];
			Type = (string)param["type"];
			ObjectId = (string)param["object_id"];
			Count = (string)param["count"];
			Exp = (string)param["exp"];
			Level = (string)param["level"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public static class Constants {
			public const string TableName = "quest_ranking_reward_detail";
		}
	}
}
#pragma warning restore 109
