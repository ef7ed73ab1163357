/*
 * Typed view of one achievement_group_reward master row. It converts id, achievement_group_id,
 * type, object_id, count and delete_flg to long, keeps insert_date as text, and keeps update_date
 * alongside a DateTime cached when it is set. Rows come from an AchievementGroupReward model, from
 * a raw dictionary, or through IParsedMasterModel.Parse. In the last case the IModel must really
 * be an AchievementGroupReward.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedAchievementGroupReward: IParsedMasterModel
	{
		private long _Id;
		public long AchievementGroupId;
		public long Type;
		public long ObjectId;
		public long Count;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedAchievementGroupReward() { }

		public ParsedAchievementGroupReward(AchievementGroupReward model)
		{
			this.Parse(model);
		}

		public ParsedAchievementGroupReward(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		/// <summary>
		/// TableName is exposed only through the interface, so callers need an IParsedMasterModel
		/// reference to read it.
		/// </summary>
		string IParsedMasterModel.TableName{ get{ return "achievement_group_reward"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// Throws InvalidCastException if the model is of another type.
			this.Parse((AchievementGroupReward)model);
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
				// The parse is skipped when the same text is assigned again. A null assignment on
				// a fresh instance leaves the cached value at default(DateTime).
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
			// Returns the DateTime cached by the UpdateDate setter, not a fresh parse.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(AchievementGroupReward model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.AchievementGroupId = ModelsUtil.ModelsHelper.ToInt64(model.AchievementGroupId);
			this.Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
			this.ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
			this.Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// Assigning through the property keeps the text and the cached DateTime in step.
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// The string casts throw InvalidCastException for non-string values. A key that is
			// absent from the row gives null from the non-generic IDictionary indexer.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.AchievementGroupId = ModelsUtil.ModelsHelper.ToInt64((string)param ["achievement_group_id"]);
			this.Type = ModelsUtil.ModelsHelper.ToInt64((string)param ["type"]);
			this.ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param ["object_id"]);
			this.Count = ModelsUtil.ModelsHelper.ToInt64((string)param ["count"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
