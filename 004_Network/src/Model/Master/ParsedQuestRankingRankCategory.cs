/*
 * Typed view of one quest_ranking_rank_category master row. id, quest_ranking_id, rank_category,
 * top_rank, bottom_rank and delete_flg are converted to long, and insert_date stays text.
 * update_date is kept with a DateTime cached by its setter. Rows come from a
 * QuestRankingRankCategory model, a raw dictionary, or IParsedMasterModel.Parse with an IModel of
 * that type.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestRankingRankCategory: IParsedMasterModel
	{
		private long _Id;
		public long QuestRankingId;
		public long RankCategory;
		public long TopRank;
		public long BottomRank;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestRankingRankCategory() { }

		public ParsedQuestRankingRankCategory(QuestRankingRankCategory model)
		{
			this.Parse(model);
		}

		public ParsedQuestRankingRankCategory(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_ranking_rank_category"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// A model of another type makes this cast throw InvalidCastException.
			this.Parse((QuestRankingRankCategory)model);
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
				// ToDateTime runs only for new text. Because the field starts null, a null
				// assignment leaves the cached value at default(DateTime).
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
			// Returns the cached result rather than parsing again.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(QuestRankingRankCategory model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestRankingId = ModelsUtil.ModelsHelper.ToInt64(model.QuestRankingId);
			this.RankCategory = ModelsUtil.ModelsHelper.ToInt64(model.RankCategory);
			// TopRank and BottomRank are stored exactly as converted; this class does not compare
			// or reorder them.
			this.TopRank = ModelsUtil.ModelsHelper.ToInt64(model.TopRank);
			this.BottomRank = ModelsUtil.ModelsHelper.ToInt64(model.BottomRank);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Values are cast to string before conversion. Non-string entries throw
			// InvalidCastException, and a key that is absent gives null.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestRankingId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_ranking_id"]);
			this.RankCategory = ModelsUtil.ModelsHelper.ToInt64((string)param ["rank_category"]);
			this.TopRank = ModelsUtil.ModelsHelper.ToInt64((string)param ["top_rank"]);
			this.BottomRank = ModelsUtil.ModelsHelper.ToInt64((string)param ["bottom_rank"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
