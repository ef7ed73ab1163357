/*
 * Typed view of one quest_schedule master row. It converts id, quest_id, reset_flg and delete_flg
 * to long. display_start_date and display_end_date stay as text, with DateTime properties that
 * parse through a dedicated parser field on each read. update_date is instead parsed once in its
 * setter and cached. Rows are filled from a QuestSchedule model, from a raw dictionary, or through
 * IParsedMasterModel.Parse with an IModel that must be a QuestSchedule.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestSchedule: IParsedMasterModel
	{
		private long _Id;
		public long QuestId;
		public string DisplayStartDate;
		private Utils.CachedDateTimeParser displayStartDateParser;
		public string DisplayEndDate;
		private Utils.CachedDateTimeParser displayEndDateParser;
		public long ResetFlg;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestSchedule() { }

		public ParsedQuestSchedule(QuestSchedule model)
		{
			this.Parse(model);
		}

		public ParsedQuestSchedule(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_schedule"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// Throws InvalidCastException if the model is not a QuestSchedule.
			this.Parse((QuestSchedule)model);
		}

		
		/// <summary>
		/// 表示開始日時（DateTime型）
		/// </summary>
		public System.DateTime DisplayStartDateAsDateTime
		{
			// Passes the current DisplayStartDate to displayStartDateParser on every read, so
			// reassigning the string needs no extra step.
			get { return this.displayStartDateParser.Parse(this.DisplayStartDate); }
		}
		/// <summary>
		/// 表示修了日時（DateTime型）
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
				// The parse is skipped when the text is unchanged. An unset or null value keeps
				// the cached result at default(DateTime).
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

		
		public void Parse(QuestSchedule model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestId = ModelsUtil.ModelsHelper.ToInt64(model.QuestId);
			this.DisplayStartDate = model.DisplayStartDate;
			this.DisplayEndDate = model.DisplayEndDate;
			this.ResetFlg = ModelsUtil.ModelsHelper.ToInt64(model.ResetFlg);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// Assigned through the property so the cached DateTime follows the text.
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Each value is cast to string before conversion, so non-string entries throw
			// InvalidCastException.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_id"]);
			this.DisplayStartDate = (string)param ["display_start_date"];
			this.DisplayEndDate = (string)param ["display_end_date"];
			this.ResetFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["reset_flg"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
