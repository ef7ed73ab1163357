/*
 * Wraps one resist_group master row, built from a ResistGroup model or a dictionary of column
 * strings. Id and DeleteFlg are kept as integers. ResistIdList stays the unsplit string it arrives
 * as, and nothing here turns it into separate ids. UpdateDate's setter converts to DateTime once
 * per change.
 */
using System;
using System.Collections;
using UnityLibs;
 
namespace Model.Master
{
	public class ParsedResistGroup : Model.Master.Interfaces.IParsedMasterModel
	{

		string Interfaces.IParsedMasterModel.TableName
		{
			get
			{
				return "resist_group";
			}
		}

		void Interfaces.IParsedMasterModel.Parse(IModel model)
		{
			Parse((ResistGroup)model);
		}

		public ParsedResistGroup()
		{
		}

		public ParsedResistGroup(ResistGroup model)
		{
			Parse(model);
		}

		public ParsedResistGroup(IDictionary param)
		{
			Parse(param);
		}
		public long Id { get; set; }
		/// <summary>
		/// Raw text exactly as received. Any splitting or parsing into ids happens in the code that
		/// reads it.
		/// </summary>
		public string ResistIdList { get; set; }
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
		/// <summary>
		/// Initialised to default(DateTime), so an unset or null update date reads as 0001-01-01.
		/// </summary>
		private DateTime parsed_updateDate_ = default(DateTime);
		public DateTime GetParsedUpdateDate()
		{
			return parsed_updateDate_;
		}
		public void Parse(ResistGroup model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			ResistIdList = model.ResistIdList;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
			UpdateDate = model.UpdateDate;
		}

		public void Parse(IDictionary param)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			ResistIdList = (string)param["resist_id_list"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
			UpdateDate = (string)param["update_date"];
		}
	}
}
