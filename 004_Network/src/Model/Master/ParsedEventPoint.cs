/*
 * Converts an event_point master row, which carries an EventId, from an EventPoint model or a
 * string dictionary into typed properties. The update timestamp is also cached as a DateTime.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// イベントの種類
	/// </summary>
	public class ParsedEventPoint : Interfaces.IParsedMasterModel
	{
		public ParsedEventPoint() { }


		public ParsedEventPoint(EventPoint model) { Parse(model); }


		public ParsedEventPoint(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "event_point"; } }


		/// <summary>
		/// Run-time cast through object: any model other than EventPoint throws
		/// InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((EventPoint)(object)model); }


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// イベントID
		/// </summary>
		public long EventId { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 削除フラグ（1：削除済み（マスタからは削除する））
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public string InsertDate { get; set; }

		string updateDate_;
		DateTime parsed_updateDate_;
		/// <summary>
		/// 更新日時
		/// </summary>
		public string UpdateDate
		{
			get { return updateDate_; }
			set
			{
				// Skips ToDateTime when the text is unchanged, so GetParsedUpdateDate keeps
				// returning the earlier parse. A null assignment on a new instance leaves the
				// cache at DateTime.MinValue.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		public void Parse(EventPoint model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				EventId = ModelsUtil.ModelsHelper.ToInt64(model.EventId);
				Name = model.Name;
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Reads six columns by snake_case key. A non-string value in any of them makes the
		/// (string) cast throw InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				EventId = ModelsUtil.ModelsHelper.ToInt64((string)param["event_id"]);
				Name = (string)param["name"];
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
