/*
 * Holds one register_bonus master row in typed form, filled from either a RegisterBonus model or a
 * dictionary keyed by column name. Id, Type, ObjectId, Count, MessageId and DeleteFlg go through
 * ModelsHelper.ToInt64. Caption, StartDate and EndDate are copied unconverted, so any check
 * against the bonus period has to parse them elsewhere. Only UpdateDate gets a DateTime form,
 * computed by its setter once per change.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedRegisterBonus : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "register_bonus";
			}
		}

		/// <summary>
		/// Lets generic loading code pass in any IModel. The cast makes a RegisterBonus instance a
		/// precondition.
		/// </summary>
		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((RegisterBonus)model);
		}

		public ParsedRegisterBonus()
		{
		}

		public ParsedRegisterBonus(RegisterBonus model)
		{
			Parse(model);
		}

		public ParsedRegisterBonus(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public long Type { get; set; }
		public long ObjectId { get; set; }
		public long Count { get; set; }
		public long MessageId { get; set; }
		public string Caption { get; set; }
		/// <summary>
		/// Kept as raw text, like EndDate. Unlike UpdateDate, no DateTime form is cached for it.
		/// </summary>
		public string StartDate { get; set; }
		public string EndDate { get; set; }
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
				// updateDate_ starts as null, so the first non-null assignment always converts.
				// Setting the same text twice runs ToDateTime only once.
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
		public void Parse(RegisterBonus model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
			Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
			MessageId = ModelsUtil.ModelsHelper.ToInt64(model.MessageId);
			Caption = model.Caption;
			StartDate = model.StartDate;
			EndDate = model.EndDate;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			// Each value is cast to string before conversion. A null value passes the cast and
			// reaches ToInt64 unchanged.
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
			ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
			Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
			MessageId = ModelsUtil.ModelsHelper.ToInt64((string)param["message_id"]);
			Caption = (string)param["caption"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
