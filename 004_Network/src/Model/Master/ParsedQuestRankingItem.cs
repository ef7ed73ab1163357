/*
 * Typed view of one quest_ranking_item master row. id, quest_ranking_id, item_id, point and
 * delete_flg are converted to long. insert_date stays text, and update_date is kept together with
 * a DateTime cached when it is assigned. Filling works from a QuestRankingItem model, from a raw
 * dictionary row, or through IParsedMasterModel.Parse with an IModel that must be a
 * QuestRankingItem.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestRankingItem: IParsedMasterModel
	{
		private long _Id;
		public long QuestRankingId;
		public long ItemId;
		public long Point;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestRankingItem() { }

		public ParsedQuestRankingItem(QuestRankingItem model)
		{
			this.Parse(model);
		}

		public ParsedQuestRankingItem(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_ranking_item"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// Throws InvalidCastException for any other model type.
			this.Parse((QuestRankingItem)model);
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
				// The parse happens only on a change of text. An unset or null value leaves the
				// cached DateTime at default(DateTime), 0001-01-01 00:00.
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
			// Returns the DateTime cached by the UpdateDate setter.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(QuestRankingItem model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestRankingId = ModelsUtil.ModelsHelper.ToInt64(model.QuestRankingId);
			this.ItemId = ModelsUtil.ModelsHelper.ToInt64(model.ItemId);
			this.Point = ModelsUtil.ModelsHelper.ToInt64(model.Point);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// Goes through the property so the cached DateTime is refreshed.
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Every value is cast to string first, so a non-string entry throws
			// InvalidCastException.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestRankingId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_ranking_id"]);
			this.ItemId = ModelsUtil.ModelsHelper.ToInt64((string)param ["item_id"]);
			this.Point = ModelsUtil.ModelsHelper.ToInt64((string)param ["point"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
