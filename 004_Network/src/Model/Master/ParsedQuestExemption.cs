/*
 * Typed view of one quest_exemption master row. It converts id, quest_scene_id, condition_type,
 * condition_value, caption_priority and delete_flg to long. start_date, end_date, caption and
 * insert_date are kept as text with no DateTime accessors. update_date is stored with a DateTime
 * cached by its setter. Instances are filled from a QuestExemption model, from a raw dictionary
 * row, or through IParsedMasterModel.Parse with an IModel that must be a QuestExemption.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedQuestExemption: IParsedMasterModel
	{
		private long _Id;
		public long QuestSceneId;
		public long ConditionType;
		public long ConditionValue;
		public string StartDate;
		public string EndDate;
		public string Caption;
		public long CaptionPriority;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedQuestExemption() { }

		public ParsedQuestExemption(QuestExemption model)
		{
			this.Parse(model);
		}

		public ParsedQuestExemption(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "quest_exemption"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// InvalidCastException results if the model is of another type.
			this.Parse((QuestExemption)model);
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
				// The parse is skipped for unchanged text. Since the backing field starts null,
				// assigning null keeps the cached value at default(DateTime).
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
			// Returns the cached DateTime; unlike the start and end dates, only update_date is
			// available parsed.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(QuestExemption model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.QuestSceneId = ModelsUtil.ModelsHelper.ToInt64(model.QuestSceneId);
			this.ConditionType = ModelsUtil.ModelsHelper.ToInt64(model.ConditionType);
			this.ConditionValue = ModelsUtil.ModelsHelper.ToInt64(model.ConditionValue);
			// StartDate and EndDate are copied as strings; any date comparison must parse them
			// elsewhere.
			this.StartDate = model.StartDate;
			this.EndDate = model.EndDate;
			this.Caption = model.Caption;
			this.CaptionPriority = ModelsUtil.ModelsHelper.ToInt64(model.CaptionPriority);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Values are cast to string before conversion, so non-string entries throw
			// InvalidCastException. A key that is absent gives null.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.QuestSceneId = ModelsUtil.ModelsHelper.ToInt64((string)param ["quest_scene_id"]);
			this.ConditionType = ModelsUtil.ModelsHelper.ToInt64((string)param ["condition_type"]);
			this.ConditionValue = ModelsUtil.ModelsHelper.ToInt64((string)param ["condition_value"]);
			this.StartDate = (string)param ["start_date"];
			this.EndDate = (string)param ["end_date"];
			this.Caption = (string)param ["caption"];
			this.CaptionPriority = ModelsUtil.ModelsHelper.ToInt64((string)param ["caption_priority"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
