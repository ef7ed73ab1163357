/*
 * Holds one row of the event property table, filled either by the constructor from an
 * EventProperty model or by Parse from a Dictionary<string, object>. It is marked Obsolete, so
 * each use raises a compiler warning. It implements no interface, exposes no table name and keeps
 * no update timestamp.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
	/// <summary>
	/// イベントの属性情報
	/// </summary>
	[Obsolete("削除されたテーブルです")]
	public class ParsedEventProperty
	{

		public ParsedEventProperty() { }


		/// <summary>
		/// There is no Parse overload that takes the model, so the copying is written out in the
		/// constructor.
		/// </summary>
		public ParsedEventProperty(EventProperty model)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
			Category = ModelsUtil.ModelsHelper.ToInt64(model.Category);
			Name = model.Name;
			Value = model.Value;
			StartDate = model.StartDate;
			EndDate = model.EndDate;
			Memo = model.Memo;
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
			InsertDate = model.InsertDate;
		}


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// カテゴリ
		/// </summary>
		public long Category { get; set; }

		/// <summary>
		/// パラメータ名（がちゃID）
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 標準値の表示値（がちゃ名）
		/// </summary>
		public string Value { get; set; }

		/// <summary>
		/// 開始日
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// 終了日
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// メモ
		/// </summary>
		public string Memo { get; set; }

		/// <summary>
		/// 削除フラグ（1：削除済み（マスタからは削除する））
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public string InsertDate { get; set; }


		/// <summary>
		/// The Dictionary indexer throws KeyNotFoundException for a missing column. The (string)
		/// cast throws InvalidCastException for a value that is not a string.
		/// </summary>
		public void Parse(Dictionary<string, object> param)
		{
			Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
			Category = ModelsUtil.ModelsHelper.ToInt64((string)param["category"]);
			Name = (string)param["name"];
			Value = (string)param["value"];
			StartDate = (string)param["start_date"];
			EndDate = (string)param["end_date"];
			Memo = (string)param["memo"];
			DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
			InsertDate = (string)param["insert_date"];
		}
	}
}
