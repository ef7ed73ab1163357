/*
 * Parses a gasha_extra_reward row from a GashaExtraReward model or a string dictionary. The row
 * ties a reward to a GashaId and carries its type, object ID, count and timing. Start and end
 * dates and times are kept as separate raw strings and are not combined or parsed. Only UpdateDate
 * gets a cached DateTime, and integer columns, including Timing and RepeatFlg, go through
 * ModelsHelper.ToInt64.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// ガチャエキストラ報酬マスタ
	/// </summary>
	public class ParsedGashaExtraReward : Interfaces.IParsedMasterModel
	{
		public ParsedGashaExtraReward() { }


		public ParsedGashaExtraReward(GashaExtraReward model) { Parse(model); }


		public ParsedGashaExtraReward(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha_extra_reward"; } }


		/// <summary>
		/// The cast via object is checked at run time, so a different model type throws
		/// InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GashaExtraReward)(object)model); }


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// ガチャID
		/// </summary>
		public long GashaId { get; set; }

		/// <summary>
		/// 報酬種類
		/// </summary>
		public long Type { get; set; }

		/// <summary>
		/// 報酬ID
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// 数量
		/// </summary>
		public long Count { get; set; }

		/// <summary>
		/// 説明
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// 状態
		/// 0:日付
		/// 1:初回
		/// </summary>
		public long Timing { get; set; }

		/// <summary>
		/// 開始日
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// 終了日
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// 開始時間
		/// </summary>
		public string StartTime { get; set; }

		/// <summary>
		/// 終了時間
		/// </summary>
		public string EndTime { get; set; }

		/// <summary>
		/// リピートフラグ
		/// </summary>
		public long RepeatFlg { get; set; }

		/// <summary>
		/// 削除フラグ（1：削除済み（マスタからは削除する））
		/// </summary>
		public long DeleteFlg { get; set; }

		/// <summary>
		/// 作成日時
		/// </summary>
		public string InsertDate { get; set; }

		/// <summary>
		/// Last text stored through UpdateDate, compared with each new value.
		/// </summary>
		string updateDate_;
		/// <summary>
		/// Cached parse of updateDate_. It stays DateTime.MinValue until a non-null update date is
		/// set.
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
				// Unchanged text, including null on a new instance, skips ToDateTime, so a
				// repeated Parse of the same row does not parse the date again.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		/// <summary>
		/// Replaces all fifteen properties from the model, with UpdateDate last.
		/// </summary>
		public void Parse(GashaExtraReward model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				GashaId = ModelsUtil.ModelsHelper.ToInt64(model.GashaId);
				Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
				ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
				Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
				Caption = model.Caption;
				Timing = ModelsUtil.ModelsHelper.ToInt64(model.Timing);
				StartDate = model.StartDate;
				EndDate = model.EndDate;
				// StartTime and EndTime are copied as plain strings, apart from StartDate and
				// EndDate.
				StartTime = model.StartTime;
				EndTime = model.EndTime;
				RepeatFlg = ModelsUtil.ModelsHelper.ToInt64(model.RepeatFlg);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Keys such as "start_time" and "repeat_flg" are read under these exact names. Each value
		/// is cast to string, so an entry that is not a string throws InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				GashaId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_id"]);
				Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
				ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
				Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
				Caption = (string)param["caption"];
				Timing = ModelsUtil.ModelsHelper.ToInt64((string)param["timing"]);
				StartDate = (string)param["start_date"];
				EndDate = (string)param["end_date"];
				StartTime = (string)param["start_time"];
				EndTime = (string)param["end_time"];
				RepeatFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["repeat_flg"]);
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
