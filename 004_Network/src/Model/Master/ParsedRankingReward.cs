/*
 * Converts one ranking_reward master row into typed properties, taking it either as a
 * RankingReward model or as a dictionary of strings keyed by column name. Both Parse overloads
 * assign the same eleven properties. Numeric columns go through ModelsHelper.ToInt64 and text
 * columns are copied as they are. Each overload ends by assigning UpdateDate, whose setter also
 * stores a DateTime that GetParsedUpdateDate returns. Code holding only the interface reaches this
 * class through the explicit TableName and Parse(IModel) members.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedRankingReward : Model.Master.Interfaces.IParsedMasterModel
	{

		/// <summary>
		/// Explicit, so it can be read only through an IParsedMasterModel reference, not through a
		/// ParsedRankingReward variable.
		/// </summary>
		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "ranking_reward";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			// The cast throws InvalidCastException when the model passed in is not a
			// RankingReward.
			Parse((RankingReward)model);
		}

		public ParsedRankingReward()
		{
		}

		public ParsedRankingReward(RankingReward model)
		{
			Parse(model);
		}

		public ParsedRankingReward(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public long RankingId { get; set; }
		public long RewardType { get; set; }
		public long TopRankNo { get; set; }
		public long BottomRankNo { get; set; }
		public long EventPoint { get; set; }
		public string GiftCaption { get; set; }
		public long MessageId { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate
		{
			get
			{
				return updateDate_;
			}
			set
			{
				// String != compares by value, so reassigning an equal string skips ToDateTime.
				// The cached date is recomputed only when the text really changes.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}
		private string updateDate_ = null;
		/// <summary>
		/// Stays at default(DateTime), 0001-01-01 00:00, until UpdateDate receives a non-null value
		/// that differs from the current one. A null update date therefore leaves it at that
		/// default.
		/// </summary>
		private DateTime parsed_updateDate_ = default(DateTime);
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(RankingReward model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			RankingId = ModelsUtil.ModelsHelper.ToInt64(model.RankingId);
			RewardType = ModelsUtil.ModelsHelper.ToInt64(model.RewardType);
			TopRankNo = ModelsUtil.ModelsHelper.ToInt64(model.TopRankNo);
			BottomRankNo = ModelsUtil.ModelsHelper.ToInt64(model.BottomRankNo);
			EventPoint = ModelsUtil.ModelsHelper.ToInt64(model.EventPoint);
			GiftCaption = model.GiftCaption;
			MessageId = ModelsUtil.ModelsHelper.ToInt64(model.MessageId);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Each value is cast to string first, so a dictionary holding a boxed number instead
			// of text throws InvalidCastException here.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			RankingId = ModelsUtil.ModelsHelper.ToInt64((string)param["ranking_id"]);
			RewardType = ModelsUtil.ModelsHelper.ToInt64((string)param["reward_type"]);
			TopRankNo = ModelsUtil.ModelsHelper.ToInt64((string)param["top_rank_no"]);
			BottomRankNo = ModelsUtil.ModelsHelper.ToInt64((string)param["bottom_rank_no"]);
			EventPoint = ModelsUtil.ModelsHelper.ToInt64((string)param["event_point"]);
			GiftCaption = (string)param["gift_caption"];
			MessageId = ModelsUtil.ModelsHelper.ToInt64((string)param["message_id"]);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
