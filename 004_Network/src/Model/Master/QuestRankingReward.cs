/*
 * Represents one row of the quest_ranking_reward master table, holding eleven string fields that
 * include rank bounds, a gift box caption and a message id. Data enters in one of two ways:
 * createQuestRankingReward reads a loosely typed dictionary and converts each value to text, while
 * deserialize fills an existing instance from a Hashtable after the base class has read its own
 * part. setSchema declares matching TEXT columns with id as primary key. serialize walks the same
 * keys in the same order and returns the fields through ModelBaseForMaster. These four places must
 * stay in step, or a column is silently dropped on one path.
 */
#pragma warning disable 109

using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using ModelsUtil;

namespace Model.Master
{
	public class QuestRankingReward : ModelBaseForMaster {
        public string Id;
        public string QuestRankingId;
        /// <summary>
        /// Stored under quest_ranking_rank_category_id. Like every other field here, it is kept as
        /// a string.
        /// </summary>
        public string QuestRankingRankCategoryId;
        public string RewardType;
        /// <summary>
        /// Both rank bounds are strings. Ordering them as text puts "10" before "9", so numeric
        /// comparisons must parse them first.
        /// </summary>
        public string TopRankNo;
        public string BottomRankNo;
        public string GiftBoxCaption;
        public string MessageId;
        public string DeleteFlg;
        public string InsertDate;
        public string UpdateDate;

		public QuestRankingReward():base(){
		}

		public override string TableName
		{
			get { return Constants.TableName; }
		}
		
		/// <summary>
		/// Converts each looked-up value with Convert.ToString. For example, a dictionary holding
		/// top_rank_no as the integer 10 and bottom_rank_no as 20 yields TopRankNo "10" and
		/// BottomRankNo "20".
		/// </summary>
		public static QuestRankingReward createQuestRankingReward(IDictionary<string, object> param)
		{
			QuestRankingReward result = new QuestRankingReward();
			result.Id = System.Convert.ToString(ModelsHelper.TryGetValue(param, "id"));
			result.QuestRankingId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_ranking_id"));
			result.QuestRankingRankCategoryId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "quest_ranking_rank_category_id"));
			result.RewardType = System.Convert.ToString(ModelsHelper.TryGetValue(param, "reward_type"));
			result.TopRankNo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "top_rank_no"));
			result.BottomRankNo = System.Convert.ToString(ModelsHelper.TryGetValue(param, "bottom_rank_no"));
			result.GiftBoxCaption = System.Convert.ToString(ModelsHelper.TryGetValue(param, "gift_box_caption"));
			result.MessageId = System.Convert.ToString(ModelsHelper.TryGetValue(param, "message_id"));
			result.DeleteFlg = System.Convert.ToString(ModelsHelper.TryGetValue(param, "delete_flg"));
			result.InsertDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "insert_date"));
			result.UpdateDate = System.Convert.ToString(ModelsHelper.TryGetValue(param, "update_date"));
			return result;
		}

		/// <summary>
		/// Eleven TEXT columns in total, with only id marked as primary key. The list is built here
		/// and passed to the base.
		/// </summary>
		protected override void setSchema(List<Schema> Param)
        {
			List<Schema> Params = new List<Schema>();
			
			Params.Add(new Schema("TEXT", "id", new Schema.Attribute[] { Schema.Attribute.Primary_Key })); 
			Params.Add(new Schema("TEXT", "quest_ranking_id")); 
			Params.Add(new Schema("TEXT", "quest_ranking_rank_category_id")); 
			Params.Add(new Schema("TEXT", "reward_type")); 
			Params.Add(new Schema("TEXT", "top_rank_no")); 
			Params.Add(new Schema("TEXT", "bottom_rank_no")); 
			Params.Add(new Schema("TEXT", "gift_box_caption")); 
			Params.Add(new Schema("TEXT", "message_id")); 
			Params.Add(new Schema("TEXT", "delete_flg")); 
			Params.Add(new Schema("TEXT", "insert_date")); 
			Params.Add(new Schema("TEXT", "update_date")); 
			
			base.setSchema(Params);
		}

		/// <summary>
		/// Emits one Column per field, with no condition or conjunction, in the same order as
		/// setSchema. base.serialize produces the returned list.
		/// </summary>
		public override List<Column> serialize() {
			List<Column> columns = new List<Column>();
			columns.Add(new Column("id", Id, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_ranking_id", QuestRankingId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("quest_ranking_rank_category_id", QuestRankingRankCategoryId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("reward_type", RewardType, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("top_rank_no", TopRankNo, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("bottom_rank_no", BottomRankNo, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("gift_box_caption", GiftBoxCaption, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("message_id", MessageId, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("delete_flg", DeleteFlg, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("insert_date", InsertDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			columns.Add(new Column("update_date", UpdateDate, Column.ConditionType.None, Column.ConjuctionType.None)); 
			return base.serialize(columns);
		}
		
		/// <summary>
		/// Direct casts are used here. If the Hashtable held top_rank_no as a boxed 10 rather than
		/// "10", this would throw InvalidCastException, and any absent key leaves its field null.
		/// </summary>
		public override void deserialize(Hashtable param)
		{
			base.deserialize(param);
			Id = (string)param["id"];
			QuestRankingId = (string)param["quest_ranking_id"];
			QuestRankingRankCategoryId = (string)param["quest_ranking_rank_category_id"];
			RewardType = (string)param["reward_type"];
			TopRankNo = (string)param["top_rank_no"];
			BottomRankNo = (string)param["bottom_rank_no"];
			GiftBoxCaption = (string)param["gift_box_caption"];
			MessageId = (string)param["message_id"];
			DeleteFlg = (string)param["delete_flg"];
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}

		public static class Constants {
			public const string TableName = "quest_ranking_reward";
		}
	}
}
#pragma warning restore 109
