/*
 * Typed view of one quest_ranking master row. id, quest_category_id and delete_flg become long,
 * while the schedule dates and banner_image_id stay as text. Three of those dates,
 * middle_end_date, end_date and display_end_date, have DateTime properties that parse through
 * their own parser field on each read. start_date and middle_reward_distribution_date have no
 * parsed form. update_date is parsed once in its setter and cached. Rows come from a QuestRanking
 * model, a raw dictionary, or IParsedMasterModel.Parse with a QuestRanking.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestRanking: IParsedMasterModel
	{
		private long _Id;
		public long QuestCategoryId;
		public string StartDate;
		public string MiddleEndDate;
		private Utils.CachedDateTimeParser middleEndDataParser;
		public string MiddleRewardDistributionDate;
		public string EndDate;
		private Utils.CachedDateTimeParser endDateParser;
		public string DisplayEndDate;
		private Utils.CachedDateTimeParser displayEndDateParser;
		public string BannerImageId;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestRanking() { }

		public ParsedQuestRanking(QuestRanking model)
		{
			this.Parse(model);
		}

		public ParsedQuestRanking(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_ranking"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// A model that is not a QuestRanking makes the cast throw InvalidCastException.
			this.Parse((QuestRanking)model);
		}

		
		/// <summary>
		/// 中間終了日時（DateTime型）
		/// </summary>
		public System.DateTime MiddleEndDataAsDateTime
		{
			// Hands the current MiddleEndDate to middleEndDataParser on every read. Assigning a
			// new string is picked up on the next read without any setter logic.
			get { return this.middleEndDataParser.Parse(this.MiddleEndDate); }
		}
		/// <summary>
		/// ランキング終了日時（DateTime型）
		/// </summary>
		public System.DateTime EndDateAsDateTime
		{
			// Same pattern, pairing endDateParser with EndDate.
			get { return this.endDateParser.Parse(this.EndDate); }
		}
		/// <summary>
		/// 履歴表示終了日時（DateTime型）
		/// </summary>
		public System.DateTime DisplayEndDateAsDateTime
		{
			// Same pattern, pairing displayEndDateParser with DisplayEndDate.
			get { return this.displayEndDateParser.Parse(this.DisplayEndDate); }
		}

		public long Id
		{
			get { return this._Id; }
			set { this._Id = value; }
		}

		public long DeleteFlg
		{
			get { return this._DeleteFlg; }
			set { this._DeleteFlg = value; }
		}
		private string _UpdateDate;
		private System.DateTime _ParsedUpdateDate;

		public string UpdateDate
		{
			get { return this._UpdateDate; }
			set
			{
				// ToDateTime runs only when the text changes. A fresh instance given null keeps
				// default(DateTime) as the cached value.
				if (this._UpdateDate != value)
				{
					this._UpdateDate = value;
					this._ParsedUpdateDate = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// update_dateをパースし、DateTimeオブエジェクトで返します。
		/// </summary>
		/// <returns>The update date as date time.</returns>
		public System.DateTime GetParsedUpdateDate()
		{
			// Returns what the UpdateDate setter cached; no parsing on read.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(QuestRanking model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestCategoryId = ModelsUtil.ModelsHelper.ToInt64(model.QuestCategoryId);
			this.StartDate = model.StartDate;
			this.MiddleEndDate = model.MiddleEndDate;
			// MiddleRewardDistributionDate is copied as text only and has no DateTime accessor in
			// this class.
			this.MiddleRewardDistributionDate = model.MiddleRewardDistributionDate;
			this.EndDate = model.EndDate;
			this.DisplayEndDate = model.DisplayEndDate;
			this.BannerImageId = model.BannerImageId;
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// The string casts throw InvalidCastException for non-string values, and an absent key
			// yields null.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestCategoryId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_category_id"]);
			this.StartDate = (string)param ["start_date"];
			this.MiddleEndDate = (string)param ["middle_end_date"];
			this.MiddleRewardDistributionDate = (string)param ["middle_reward_distribution_date"];
			this.EndDate = (string)param ["end_date"];
			this.DisplayEndDate = (string)param ["display_end_date"];
			this.BannerImageId = (string)param ["banner_image_id"];
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
