/*
 * Maps an event master row, taken from an Event model or from a dictionary of string column
 * values, onto typed properties. Numeric columns such as ContentType, OrderNo and HideFlg pass
 * through ModelsHelper.ToInt64. The URL, the banner image ID and every date column stay as raw
 * strings. UpdateDate also keeps a parsed DateTime, which is refreshed only when the stored text
 * changes.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// イベント
	/// </summary>
	public class ParsedEvent : Interfaces.IParsedMasterModel
	{
		public ParsedEvent() { }


		public ParsedEvent(Event model) { Parse(model); }


		public ParsedEvent(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "event"; } }


		/// <summary>
		/// The cast goes through object, so a model that is not an Event fails at run time with
		/// InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Event)(object)model); }


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 名称
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 説明
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// 報酬種類
		/// </summary>
		public long ContentType { get; set; }

		/// <summary>
		/// 報酬ID
		/// </summary>
		public long ContentId { get; set; }

		/// <summary>
		/// URL（外部参照URLデータやゲーム内のリンク先など）
		/// </summary>
		public string Url { get; set; }

		/// <summary>
		/// イベントバナー画像ID
		/// </summary>
		public string BannerImageId { get; set; }

		/// <summary>
		/// 表示開始日
		/// </summary>
		public string DisplayStartDate { get; set; }

		/// <summary>
		/// 開始日
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// 終了日 終了のみ
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// 表示順番号
		/// </summary>
		public long OrderNo { get; set; }

		/// <summary>
		/// 非表示フラグ 1:非表示
		/// </summary>
		public long HideFlg { get; set; }

		/// <summary>
		/// 削除フラグ（1：削除済み（マスタからは削除する））
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public string InsertDate { get; set; }

		string updateDate_;
		/// <summary>
		/// Holds ToDateTime of updateDate_. It stays default(DateTime) until a non-null update date
		/// has been assigned.
		/// </summary>
		DateTime parsed_updateDate_;
		/// <summary>
		/// 更新日時
		/// </summary>
		public string UpdateDate
		{
			get { return updateDate_; }
			set
			{
				// Conversion happens only on a change. Assigning the same text twice parses once,
				// and assigning null to a new instance does nothing because the field is already
				// null.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		/// <summary>
		/// Sets the properties in declaration order with UpdateDate last. No assignment reads
		/// another property, so the order does not change the result.
		/// </summary>
		public void Parse(Event model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				Name = model.Name;
				Caption = model.Caption;
				ContentType = ModelsUtil.ModelsHelper.ToInt64(model.ContentType);
				ContentId = ModelsUtil.ModelsHelper.ToInt64(model.ContentId);
				Url = model.Url;
				BannerImageId = model.BannerImageId;
				DisplayStartDate = model.DisplayStartDate;
				StartDate = model.StartDate;
				EndDate = model.EndDate;
				OrderNo = ModelsUtil.ModelsHelper.ToInt64(model.OrderNo);
				HideFlg = ModelsUtil.ModelsHelper.ToInt64(model.HideFlg);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Values are read by column name and cast to string, so each entry must be a string or
		/// null. BannerImageId keeps its text form even though it names an ID.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				Name = (string)param["name"];
				Caption = (string)param["caption"];
				ContentType = ModelsUtil.ModelsHelper.ToInt64((string)param["content_type"]);
				ContentId = ModelsUtil.ModelsHelper.ToInt64((string)param["content_id"]);
				Url = (string)param["url"];
				BannerImageId = (string)param["banner_image_id"];
				DisplayStartDate = (string)param["display_start_date"];
				StartDate = (string)param["start_date"];
				EndDate = (string)param["end_date"];
				OrderNo = ModelsUtil.ModelsHelper.ToInt64((string)param["order_no"]);
				HideFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["hide_flg"]);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
