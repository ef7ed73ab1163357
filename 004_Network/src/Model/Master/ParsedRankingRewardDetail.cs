/*
 * Builds a typed view of one ranking_reward_detail master row from either a RankingRewardDetail
 * model or a dictionary of column strings. Both Parse paths write the same ten properties.
 * Integers pass through ModelsHelper.ToInt64 and InsertDate is left as unconverted text.
 * UpdateDate is the only property with logic: its setter keeps the raw text and a converted
 * DateTime in step.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedRankingRewardDetail : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "ranking_reward_detail";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((RankingRewardDetail)model);
		}

		/// <summary>
		/// Leaves every long at 0 and every string at null. Fields are filled only by a later Parse
		/// call.
		/// </summary>
		public ParsedRankingRewardDetail()
		{
		}

		public ParsedRankingRewardDetail(RankingRewardDetail model)
		{
			Parse(model);
		}

		public ParsedRankingRewardDetail(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public long RankingRewardId { get; set; }
		public long Type { get; set; }
		public long ObjectId { get; set; }
		public long Count { get; set; }
		public long Exp { get; set; }
		public long Level { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		/// <summary>
		/// The getter returns the raw string. GetParsedUpdateDate returns the DateTime already
		/// computed from it, so reading the date never converts again.
		/// </summary>
		public string UpdateDate
		{
			get
			{
				return updateDate_;
			}
			set
			{
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}
		private string updateDate_ = null;
		private DateTime parsed_updateDate_ = default(DateTime);
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(RankingRewardDetail model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			RankingRewardId = ModelsUtil.ModelsHelper.ToInt64(model.RankingRewardId);
			Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
			Exp = ModelsUtil.ModelsHelper.ToInt64(model.Exp);
			Level = ModelsUtil.ModelsHelper.ToInt64(model.Level);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			// Going through the property setter rather than the field is what refreshes
			// parsed_updateDate_. Writing updateDate_ directly would leave the cached DateTime out
			// of step with the text.
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Keys are the snake_case column names. A key whose value is not a string or null
			// fails the cast with InvalidCastException.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			RankingRewardId = ModelsUtil.ModelsHelper.ToInt64((string)param["ranking_reward_id"]);
			Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
			Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
			Exp = ModelsUtil.ModelsHelper.ToInt64((string)param["exp"]);
			Level = ModelsUtil.ModelsHelper.ToInt64((string)param["level"]);
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
