/*
 * Typed view of one quest_boost master row. It converts id, quest_category_id, boost_type and
 * delete_flg to long, and value to double. start_date and end_date stay as text and are turned
 * into DateTime on each read of their AsDateTime properties. update_date, by contrast, is parsed
 * once when it is set and cached. Rows come from a QuestBoost model, a raw dictionary, or
 * IParsedMasterModel.Parse with an IModel that is a QuestBoost.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestBoost: IParsedMasterModel
	{
		private long _Id;
		public long QuestCategoryId;
		public long BoostType;
		public double Value;
		public string StartDate;
		private Utils.CachedDateTimeParser startDateParser;
		public string EndDate;
		private Utils.CachedDateTimeParser endDateParser;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestBoost() { }

		public ParsedQuestBoost(QuestBoost model)
		{
			this.Parse(model);
		}

		public ParsedQuestBoost(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_boost"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// Throws InvalidCastException when given a model that is not a QuestBoost.
			this.Parse((QuestBoost)model);
		}

		
		/// <summary>
		/// 開始日時（DateTime型）
		/// </summary>
		public System.DateTime StartDateAsDateTime
		{
			// Parsing is handed to startDateParser with the current StartDate on every read,
			// unlike UpdateDate, which is parsed in its setter.
			get { return this.startDateParser.Parse(this.StartDate); }
		}
		/// <summary>
		/// 終了日時（DateTime型）
		/// </summary>
		public System.DateTime EndDateAsDateTime
		{
			// Same pattern as StartDateAsDateTime, using endDateParser and EndDate.
			get { return this.endDateParser.Parse(this.EndDate); }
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
				// The parse runs only when the text differs from the stored one. An unset or null
				// value leaves the cached result at default(DateTime).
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

		
		public void Parse(QuestBoost model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestCategoryId = ModelsUtil.ModelsHelper.ToInt64(model.QuestCategoryId);
			this.BoostType = ModelsUtil.ModelsHelper.ToInt64(model.BoostType);
			this.Value = ModelsUtil.ModelsHelper.ToDouble(model.Value);
			this.StartDate = model.StartDate;
			this.EndDate = model.EndDate;
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestCategoryId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_category_id"]);
			this.BoostType = ModelsUtil.ModelsHelper.ToInt64((string)param ["boost_type"]);
			// Each entry is cast to string before conversion, so non-string values throw
			// InvalidCastException.
			this.Value = ModelsUtil.ModelsHelper.ToDouble((string)param ["value"]);
			this.StartDate = (string)param ["start_date"];
			this.EndDate = (string)param ["end_date"];
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
