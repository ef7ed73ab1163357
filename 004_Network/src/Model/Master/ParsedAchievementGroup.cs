/*
 * Typed view of one achievement_group master row. id, level, sequence_group_no and delete_flg
 * become long; name, captions and insert_date stay as strings. update_date is kept both as text
 * and as a DateTime parsed when it is set. An instance is filled from an AchievementGroup model,
 * from a raw dictionary row, or through IParsedMasterModel from an IModel that must be an
 * AchievementGroup.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedAchievementGroup: IParsedMasterModel
	{
		private long _Id;
		public string Name;
		public string Caption;
		public long Level;
		public long SequenceGroupNo;
		public string GiftBoxCaption;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedAchievementGroup() { }

		public ParsedAchievementGroup(AchievementGroup model)
		{
			this.Parse(model);
		}

		public ParsedAchievementGroup(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "achievement_group"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// The cast throws InvalidCastException when the model passed in is not an
			// AchievementGroup.
			this.Parse((AchievementGroup)model);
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
				// ToDateTime runs only when the text actually changes. _UpdateDate starts null, so
				// a value that is never assigned, or is assigned null, leaves _ParsedUpdateDate at
				// default(DateTime), 0001-01-01 00:00.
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
			// Returns the value cached by the UpdateDate setter; no parsing happens here.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(AchievementGroup model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.Name = model.Name;
			this.Caption = model.Caption;
			this.Level = ModelsUtil.ModelsHelper.ToInt64(model.Level);
			this.SequenceGroupNo = ModelsUtil.ModelsHelper.ToInt64(model.SequenceGroupNo);
			this.GiftBoxCaption = model.GiftBoxCaption;
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// UpdateDate is assigned through its property so the cached DateTime is refreshed
			// together with the text.
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Every value is cast to string before conversion, so a row holding non-string values
			// throws InvalidCastException. For a key that is absent, the non-generic IDictionary
			// indexer yields null.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.Name = (string)param ["name"];
			this.Caption = (string)param ["caption"];
			this.Level = ModelsUtil.ModelsHelper.ToInt64((string)param ["level"]);
			this.SequenceGroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param ["sequence_group_no"]);
			this.GiftBoxCaption = (string)param ["gift_box_caption"];
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
