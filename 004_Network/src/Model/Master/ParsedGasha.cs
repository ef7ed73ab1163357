/*
 * Parses one gasha master row into typed properties, from either a Gasha model or a dictionary of
 * string column values. Most columns are numeric and go through ModelsHelper.ToInt64. The names
 * and captions, the display and rookie dates, the free charge hour and the timestamps are copied
 * as strings. The two Parse overloads list the same thirty-three properties in the same order, so
 * a column added to one needs adding to the other for both sources to fill it. UpdateDate also
 * carries a DateTime that is cached only when its text changes.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// ガチャ
	/// </summary>
	public class ParsedGasha : Interfaces.IParsedMasterModel
	{
		/// <summary>
		/// Leaves all 33 properties at their defaults, so GetParsedUpdateDate returns
		/// DateTime.MinValue until a Parse runs.
		/// </summary>
		public ParsedGasha() { }


		/// <summary>
		/// Fills the instance at once from a Gasha model through the typed Parse overload.
		/// </summary>
		public ParsedGasha(Gasha model) { Parse(model); }


		/// <summary>
		/// Delegates to the dictionary Parse, so a bad or non-string column value surfaces as an
		/// exception from this constructor.
		/// </summary>
		public ParsedGasha(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha"; } }


		/// <summary>
		/// The cast via object is checked only at run time. Handing it a model of another table
		/// throws InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((Gasha)(object)model); }


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// タイトル文(ガチャの名前)
		/// げーむない表示
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// ゲーム内でのガチャ一覧で表示される名前
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// 一覧ページでの紹介文
		/// </summary>
		public string Advertisement { get; set; }

		/// <summary>
		/// ガチャ提供割引種別
		/// ０：通常価格ガチャ
		/// １：限定ガチャ
		/// ２：初回通常ガチャ
		/// ３：引継ぎ初回ガチャ
		/// ４：ルーキー価格限定ガチャ
		/// </summary>
		public long GroupNo { get; set; }

		/// <summary>
		/// ガチャのタイプ
		/// 0:通常ガチャ、1:最終賞有ガチャ、2:リトライガチャ、8:パーティーアセットガチャ
		/// </summary>
		public long Type { get; set; }

		/// <summary>
		/// 回数変更対象アイテムID（回数変更対象条件ID（gasha_change_execute_condition）がアイテムの場合に設定する）
		/// </summary>
		public long ItemId { get; set; }

		/// <summary>
		/// ガチャのポイント（リトライポイント）
		/// </summary>
		public long Point { get; set; }

		/// <summary>
		/// ガチャ回数
		/// </summary>
		public long ExecuteCount { get; set; }

		/// <summary>
		/// ガチャ回数変 更対象条 件フラグ
		/// </summary>
		public long ChangeExecuteCountFlg { get; set; }

		/// <summary>
		/// 移行機能（ガチャにリトライ設定が有るもの全てに設定）
		/// </summary>
		public long RetryCount { get; set; }

		/// <summary>
		/// 制限種別
		/// 0：制限なし
		/// 1：アイテムまたは魔石での利用回数制限
		/// 2：無料チャージ
		/// 3：限定回数保証
		/// </summary>
		public long LimitType { get; set; }

		/// <summary>
		/// 制限枚数
		/// 生涯の制限値になる
		/// </summary>
		public long LimitCount { get; set; }

		/// <summary>
		/// 無料チャージ時間
		/// ガチャを回したあと、ここに設定した時間が経過しないと回せない
		/// </summary>
		public string FreeChargeHour { get; set; }

		/// <summary>
		/// 制限金額
		/// 0の場合は制限なし
		/// </summary>
		public long LimitPrice { get; set; }

		/// <summary>
		/// 開始日
		/// </summary>
		public string DisplayStartDate { get; set; }

		/// <summary>
		/// 終了日
		/// </summary>
		public string DisplayEndDate { get; set; }

		/// <summary>
		/// 開催期間をアピールするフラグ
		/// </summary>
		public long DisplayDateFlg { get; set; }

		/// <summary>
		/// 来季開始日
		/// </summary>
		public string RookieDate { get; set; }

		/// <summary>
        /// 割引適用回数
		/// </summary>
		public long RookieDay { get; set; }

		/// <summary>
        /// ガチャ種類ID
		/// </summary>
		public long GashaGroupId { get; set; }

		/// <summary>
        /// 排出リストグループ番号
		/// </summary>
		public long GashaDischargeGroupNo { get; set; }

		/// <summary>
        /// 判定ジョブID
		/// </summary>
		public long DisplayJobId { get; set; }

		/// <summary>
        /// ガチャ表示フラグ
		/// </summary>
		public long DisplayFlg { get; set; }

		/// <summary>
        /// ソート優先順
		/// </summary>
		public long Priority { get; set; }

		/// <summary>
        /// ボタン画像ID
		/// </summary>
		public long ImageId { get; set; }

		/// <summary>
        /// チケット使用ボタン画像ID
		/// </summary>
		public long TicketButtonId { get; set; }

		/// <summary>
        /// 石使用ボタンID
		/// </summary>
		public long PaymentButtonId { get; set; }

		/// <summary>
        /// ガチャ区分タブ
		/// </summary>
		public long TabId { get; set; }

		/// <summary>
        /// ガチャボタン番号
		/// </summary>
		public long ButtonNo { get; set; }

		/// <summary>
		/// 削除フラグ（1：削除済み（マスタからは削除する））
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// Backing text for UpdateDate. Each new value is compared against it to decide whether to
		/// parse again.
		/// </summary>
		string updateDate_;
		/// <summary>
		/// Parsed form of updateDate_. It stays at default(DateTime) while no non-null update date
		/// has been set.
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
				// Equal text, including null on a new instance, skips both the store and the
				// ToDateTime call.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		/// <summary>
		/// Returns the value the setter cached, so no parsing happens here.
		/// </summary>
		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		/// <summary>
		/// Refills every property from the model. Calling it again on the same instance replaces
		/// the previous values, and an unchanged update date reuses its cached DateTime.
		/// </summary>
		public void Parse(Gasha model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				Name = model.Name;
				Caption = model.Caption;
				Advertisement = model.Advertisement;
				// GroupNo and GashaDischargeGroupNo come from different columns (group_no and
				// gasha_discharge_group_no) and are stored separately.
				GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
				Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
				ItemId = ModelsUtil.ModelsHelper.ToInt64(model.ItemId);
				Point = ModelsUtil.ModelsHelper.ToInt64(model.Point);
				ExecuteCount = ModelsUtil.ModelsHelper.ToInt64(model.ExecuteCount);
				ChangeExecuteCountFlg = ModelsUtil.ModelsHelper.ToInt64(model.ChangeExecuteCountFlg);
				RetryCount = ModelsUtil.ModelsHelper.ToInt64(model.RetryCount);
				LimitType = ModelsUtil.ModelsHelper.ToInt64(model.LimitType);
				LimitCount = ModelsUtil.ModelsHelper.ToInt64(model.LimitCount);
				// FreeChargeHour stays a string, while the limit columns around it are converted
				// to long.
				FreeChargeHour = model.FreeChargeHour;
				LimitPrice = ModelsUtil.ModelsHelper.ToInt64(model.LimitPrice);
				DisplayStartDate = model.DisplayStartDate;
				DisplayEndDate = model.DisplayEndDate;
				DisplayDateFlg = ModelsUtil.ModelsHelper.ToInt64(model.DisplayDateFlg);
				// RookieDate is kept as text, while the RookieDay value next to it is converted
				// with ToInt64.
				RookieDate = model.RookieDate;
				RookieDay = ModelsUtil.ModelsHelper.ToInt64(model.RookieDay);
				GashaGroupId = ModelsUtil.ModelsHelper.ToInt64(model.GashaGroupId);
				GashaDischargeGroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GashaDischargeGroupNo);
				DisplayJobId = ModelsUtil.ModelsHelper.ToInt64(model.DisplayJobId);
				DisplayFlg = ModelsUtil.ModelsHelper.ToInt64(model.DisplayFlg);
				Priority = ModelsUtil.ModelsHelper.ToInt64(model.Priority);
				ImageId = ModelsUtil.ModelsHelper.ToInt64(model.ImageId);
				TicketButtonId = ModelsUtil.ModelsHelper.ToInt64(model.TicketButtonId);
				PaymentButtonId = ModelsUtil.ModelsHelper.ToInt64(model.PaymentButtonId);
				TabId = ModelsUtil.ModelsHelper.ToInt64(model.TabId);
				ButtonNo = ModelsUtil.ModelsHelper.ToInt64(model.ButtonNo);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		public void Parse(System.Collections.IDictionary param)
		{
				// Each key is the snake_case form of the property name; for example,
				// "gasha_discharge_group_no" feeds GashaDischargeGroupNo. Every value is cast to
				// string first, so a boxed number in the dictionary throws InvalidCastException.
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				Name = (string)param["name"];
				Caption = (string)param["caption"];
				Advertisement = (string)param["advertisement"];
				GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
				Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
				ItemId = ModelsUtil.ModelsHelper.ToInt64((string)param["item_id"]);
				Point = ModelsUtil.ModelsHelper.ToInt64((string)param["point"]);
				ExecuteCount = ModelsUtil.ModelsHelper.ToInt64((string)param["execute_count"]);
				ChangeExecuteCountFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["change_execute_count_flg"]);
				RetryCount = ModelsUtil.ModelsHelper.ToInt64((string)param["retry_count"]);
				LimitType = ModelsUtil.ModelsHelper.ToInt64((string)param["limit_type"]);
				LimitCount = ModelsUtil.ModelsHelper.ToInt64((string)param["limit_count"]);
				// Read as a string and not converted, matching the model overload.
				FreeChargeHour = (string)param["free_charge_hour"];
				LimitPrice = ModelsUtil.ModelsHelper.ToInt64((string)param["limit_price"]);
				DisplayStartDate = (string)param["display_start_date"];
				DisplayEndDate = (string)param["display_end_date"];
				DisplayDateFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["display_date_flg"]);
				RookieDate = (string)param["rookie_date"];
				RookieDay = ModelsUtil.ModelsHelper.ToInt64((string)param["rookie_day"]);
				GashaGroupId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_group_id"]);
				GashaDischargeGroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_discharge_group_no"]);
				DisplayJobId = ModelsUtil.ModelsHelper.ToInt64((string)param["display_job_id"]);
				DisplayFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["display_flg"]);
				Priority = ModelsUtil.ModelsHelper.ToInt64((string)param["priority"]);
				ImageId = ModelsUtil.ModelsHelper.ToInt64((string)param["image_id"]);
				TicketButtonId = ModelsUtil.ModelsHelper.ToInt64((string)param["ticket_button_id"]);
				PaymentButtonId = ModelsUtil.ModelsHelper.ToInt64((string)param["payment_button_id"]);
				TabId = ModelsUtil.ModelsHelper.ToInt64((string)param["tab_id"]);
				ButtonNo = ModelsUtil.ModelsHelper.ToInt64((string)param["button_no"]);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				// Assigned last through the property setter, so the cached DateTime is refreshed
				// within the same call.
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
