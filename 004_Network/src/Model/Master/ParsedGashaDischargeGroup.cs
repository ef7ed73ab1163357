/*
 * Parses a gasha_discharge_group row from a GashaDischargeGroup model or a string dictionary. The
 * row carries a group number, rarity, reward type and object ID, count and weight.
 * CharacterModelId and the two timestamps are copied as text; every other column is an integer
 * read through ModelsHelper.ToInt64. Both Parse overloads fill the same fourteen properties, so
 * they must stay in step.
 */
using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// ガチャ排出リストグループ
	/// </summary>
	public class ParsedGashaDischargeGroup : Interfaces.IParsedMasterModel
	{
		public ParsedGashaDischargeGroup() { }


		public ParsedGashaDischargeGroup(GashaDischargeGroup model) { Parse(model); }


		/// <summary>
		/// Delegates to the dictionary Parse, so any conversion or cast failure surfaces from the
		/// constructor.
		/// </summary>
		public ParsedGashaDischargeGroup(System.Collections.IDictionary param) { Parse(param); }


		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "gasha_discharge_group"; } }


		/// <summary>
		/// Run-time cast through object: a model of another table throws InvalidCastException.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((GashaDischargeGroup)(object)model); }


		/// <summary>
		/// ガチャグループID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// 排出リストグループ番号
		/// gashaテーブルで設定ガチャ提供割引料金種別出る際のグループ
		/// </summary>
		public long GroupNo { get; set; }

		/// <summary>
		/// ランク（gasha_discharge_rarityと紐づいてる）
		/// </summary>
		public long Rarity { get; set; }

		/// <summary>
		/// 報酬種別
		/// </summary>
		public long Type { get; set; }

		/// <summary>
		/// 報酬ID
		/// </summary>
		public long ObjectId { get; set; }

		/// <summary>
		/// キャラの場合
		/// キャラのコイン 0固定  キャラ以外は受け渡しの数量分
		/// </summary>
		public long Count { get; set; }

		/// <summary>
		/// ウエイト （重み付けのウエイト と 残0の時あふれたアイテムとして配布する回数）
		/// </summary>
		public long Weight { get; set; }

		/// <summary>
		/// 特定キャラ出現フラグ
		/// </summary>
		public long FeatureFlg { get; set; }

		/// <summary>
		/// ウェブ上での表示
		/// </summary>
		public long WebFeatureFlg { get; set; }

		/// <summary>
		/// サンフェスセットID
		/// </summary>
		public long SetId { get; set; }

		/// <summary>
		/// マスターのモデル
		/// </summary>
		public string CharacterModelId { get; set; }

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
		/// Parsed update date cached by the setter. It stays default(DateTime) until a non-null
		/// value arrives.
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
				// Equal text skips the parse, so refilling the instance from an unchanged row
				// keeps the cache as it is.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		/// <summary>
		/// Copies fourteen columns. Weight and Count are stored exactly as converted, with no check
		/// for zero or negative values.
		/// </summary>
		public void Parse(GashaDischargeGroup model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				GroupNo = ModelsUtil.ModelsHelper.ToInt64(model.GroupNo);
				Rarity = ModelsUtil.ModelsHelper.ToInt64(model.Rarity);
				Type = ModelsUtil.ModelsHelper.ToInt64(model.Type);
				ObjectId = ModelsUtil.ModelsHelper.ToInt64(model.ObjectId);
				Count = ModelsUtil.ModelsHelper.ToInt64(model.Count);
				Weight = ModelsUtil.ModelsHelper.ToInt64(model.Weight);
				FeatureFlg = ModelsUtil.ModelsHelper.ToInt64(model.FeatureFlg);
				WebFeatureFlg = ModelsUtil.ModelsHelper.ToInt64(model.WebFeatureFlg);
				SetId = ModelsUtil.ModelsHelper.ToInt64(model.SetId);
				// The only text column besides the timestamps, copied without conversion although
				// its name ends in Id.
				CharacterModelId = model.CharacterModelId;
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Keys are the snake_case column names, for example "web_feature_flg" for WebFeatureFlg. A
		/// non-string value makes the (string) cast throw InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				GroupNo = ModelsUtil.ModelsHelper.ToInt64((string)param["group_no"]);
				Rarity = ModelsUtil.ModelsHelper.ToInt64((string)param["rarity"]);
				Type = ModelsUtil.ModelsHelper.ToInt64((string)param["type"]);
				ObjectId = ModelsUtil.ModelsHelper.ToInt64((string)param["object_id"]);
				Count = ModelsUtil.ModelsHelper.ToInt64((string)param["count"]);
				Weight = ModelsUtil.ModelsHelper.ToInt64((string)param["weight"]);
				FeatureFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["feature_flg"]);
				WebFeatureFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["web_feature_flg"]);
				SetId = ModelsUtil.ModelsHelper.ToInt64((string)param["set_id"]);
				CharacterModelId = (string)param["character_model_id"];
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				// Set last, which also refreshes the cached DateTime when the text differs.
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
