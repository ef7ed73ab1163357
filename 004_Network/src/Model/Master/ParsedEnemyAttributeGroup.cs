/*
 * Typed view of one enemy_attribute_group master row, produced from the all-string
 * EnemyAttributeGroup. id, group_no, attribute_id, value and delete_flg are converted to long.
 * insert_date stays text, and update_date is kept with a DateTime cached when it is assigned.
 * Filling works from the model, from a raw dictionary row, or through IParsedMasterModel.Parse
 * with an IModel that must be an EnemyAttributeGroup.
 */
using Model.Master.Interfaces;
using System;
using Model.Master;
using UnityLibs;
namespace Model.Master
{
	public class ParsedEnemyAttributeGroup: IParsedMasterModel
	{
		private long _Id;
		public long GroupNo;
		public long AttributeId;
		public long Value;
		private long _DeleteFlg;
		public string InsertDate;

		public ParsedEnemyAttributeGroup() { }

		public ParsedEnemyAttributeGroup(EnemyAttributeGroup model)
		{
			this.Parse(model);
		}

		public ParsedEnemyAttributeGroup(System.Collections.IDictionary param)
		{
			this.Parse(param);
		}

		string IParsedMasterModel.TableName{ get{ return "enemy_attribute_group"; } }

		void IParsedMasterModel.Parse(IModel model)
		{
			// A model of any other type makes this cast throw InvalidCastException.
			this.Parse((EnemyAttributeGroup)model);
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
				// ToDateTime is called only on a change of text. Because _UpdateDate starts null,
				// a null value never triggers it and the cached value stays default(DateTime).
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
			// Returns the value cached by the setter; nothing is parsed on read.
			return this._ParsedUpdateDate;
		}

		
		public void Parse(EnemyAttributeGroup model)
		{
			this.Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			this.GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
			this.AttributeId = ModelsUtil.ModelsHelper.ToInt64(model.AttributeId);
			this.Value = ModelsUtil.ModelsHelper.ToInt64(model.Value);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			this.InsertDate = model.InsertDate;
			// Uses the property so the parsed DateTime follows the new text.
			this.UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
			// Values are cast to string first, so a non-string entry throws InvalidCastException.
			this.Id = ModelsUtil.ModelsHelper.ToInt64((string)param ["id"]);
			this.GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param ["group_no"]);
			this.AttributeId = ModelsUtil.ModelsHelper.ToInt64((string)param ["attribute_id"]);
			this.Value = ModelsUtil.ModelsHelper.ToInt64((string)param ["value"]);
			this.DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param ["delete_flg"]);
			this.InsertDate = (string)param ["insert_date"];
			this.UpdateDate = (string)param ["update_date"];
		}
	}
}
