using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedResist : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "resist";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((Resist)model);
		}

		public ParsedResist()
		{
		}

		public ParsedResist(Resist model)
		{
			Parse(model);
		}

		public ParsedResist(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		public long Type { get; set; }
		public double BaseResist { get; set; }
		public double ResistData { get; set; }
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
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}
		private string updateDate_ = null;
		private DateTime parsed_updateDate_ = default(DateTime);
		/// <summary>
		/// Returns the value cached by the UpdateDate setter without converting again.
		/// </summary>
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(Resist model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
			BaseResist = ModelsUtil.ModelsHelper.ToDouble(model.BaseResist);
			ResistData = ModelsUtil.ModelsHelper.ToDouble(model.ResistData);
			Memo = model.Memo;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
			BaseResist = ModelsUtil.ModelsHelper.ToDouble((string)param["base_resist"]);
			// The dictionary key is "resist", not "resist_data". Renaming the property does not
			// change which key is read.
			ResistData = ModelsUtil.ModelsHelper.ToDouble((string)param["resist"]);
			Memo = (string)param["memo"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
