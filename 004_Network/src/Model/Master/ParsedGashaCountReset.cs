/*
 * Parses a gasha_count_reset row, which pairs a GashaId with a ResetDate, from a GashaCountReset
 * model or a string dictionary. ResetDate is kept as raw text. Only UpdateDate gets a cached
 * DateTime, computed when its text changes.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// ガチャ回数リセット済みリスト
	/// </summary>
	public class ParsedGashaCountReset : Interfaces.IParsedMasterModel
	{
		public ParsedGashaCountReset() { }


		public ParsedGashaCountReset(GashaCountReset model) { Parse(model); }


		public ParsedGashaCountReset(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha_count_reset"; } }


		/// <summary>
		/// Casts via object, so only a GashaCountReset passes; any other model type throws
		/// InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GashaCountReset)(object)model); }


		/// <summary>
		/// ID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// ガチャID
		/// </summary>
		public long GashaId { get; set; }

		/// <summary>
		/// リセット日
		/// </summary>
		public string ResetDate { get; set; }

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
		/// Stays default(DateTime) until a non-null update date is assigned.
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
				// Unchanged text skips ToDateTime, so parsing the same row again does no date
				// work.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		public void Parse(GashaCountReset model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				GashaId = ModelsUtil.ModelsHelper.ToInt64(model.GashaId);
				// Copied as a string with no DateTime cache, unlike UpdateDate.
				ResetDate = model.ResetDate;
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Every value is cast to string before conversion, so an entry that is not a string throws
		/// InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				GashaId = ModelsUtil.ModelsHelper.ToInt64((string)param["gasha_id"]);
				ResetDate = (string)param["reset_date"];
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
