/*
 * Holds one result_code master row, copied from a ResultCode model or a string dictionary. Action
 * and MessageId are stored as integers. ResultCodeData, Name, DisplayMessage and Memo are stored
 * as text. Every Parse call assigns all ten properties, so calling Parse again on the same object
 * overwrites each field.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedResultCode : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "result_code";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((ResultCode)model);
		}

		public ParsedResultCode()
		{
		}

		public ParsedResultCode(ResultCode model)
		{
			Parse(model);
		}

		public ParsedResultCode(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		/// <summary>
		/// Filled from the "result_code" column. The property name differs from the key, so
		/// dictionary lookups must use the column name.
		/// </summary>
		public string ResultCodeData { get; set; }
		public string Name { get; set; }
		public long Action { get; set; }
		public long MessageId { get; set; }
		public string DisplayMessage { get; set; }
		public string Memo { get; set; }
		public long DeleteFlg { get; set; }
		public string InsertDate { get; set; }
		public string UpdateDate
		{
			get
			{
				return updateDate_;
			}
			set
			{
				// When the incoming value equals the stored one, ToDateTime is not called and the
				// earlier parsed date stays.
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
		public void Parse(ResultCode model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			ResultCodeData = model.ResultCodeData;
			Name = model.Name;
			Action = ModelsUtil.ModelsHelper.ToInt64(model.Action);
			MessageId = ModelsUtil.ModelsHelper.ToInt64(model.MessageId);
			DisplayMessage = model.DisplayMessage;
			Memo = model.Memo;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			// Copied as text and not passed through ToInt64, so a code with leading zeros or
			// non-digit characters is kept exactly as received.
			ResultCodeData = (string)param["result_code"];
			Name = (string)param["name"];
			Action = ModelsUtil.ModelsHelper.ToInt64((string)param["action"]);
			MessageId = ModelsUtil.ModelsHelper.ToInt64((string)param["message_id"]);
			DisplayMessage = (string)param["display_message"];
			Memo = (string)param["memo"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
