using System;
using System.Collections.Generic;

namespace Model.Master
{
#pragma warning disable 108

	/// <summary>
	/// 装備オプション
	/// </summary>
	public class ParsedEquipmentOption : Interfaces.IParsedMasterModel
	{
		/// <summary>
		/// Leaves every property at its default (0, 0.0 or null) until one of the Parse overloads
		/// fills the instance.
		/// </summary>
		public ParsedEquipmentOption() { }


		public ParsedEquipmentOption(EquipmentOption model) { Parse(model); }


		public ParsedEquipmentOption(System.Collections.IDictionary param) { Parse(param); }


		/// <summary>
		/// Explicit interface member, so the table name can be read only through an
		/// IParsedMasterModel reference, not on the class itself.
		/// </summary>
		string Model.Master.Interfaces.IParsedMasterModel.TableName { get { return "equipment_option"; } }


		/// <summary>
		/// Casts through object to EquipmentOption, so the type is checked only at run time. Any
		/// other model kind throws InvalidCastException before a property is set.
		/// </summary>
		void Model.Master.Interfaces.IParsedMasterModel.Parse(UnityLibs.IModel model) { Parse((EquipmentOption)(object)model); }


		/// <summary>
		/// オプションID
		/// </summary>
		public long Id { get; set; }

		/// <summary>
		/// オプション名
		/// </summary>
		public string Name { get; set; }

		/// <summary>
		/// 説明
		/// </summary>
		public string Caption { get; set; }

		/// <summary>
		/// 付与スキルID
		/// 装備の種類で付与可能なスキルを指定
		/// （装備の付与可能スキル種（EquipmentAcquirableSkillType）を参照）
		/// </summary>
		public long SkillId { get; set; }

		/// <summary>
		/// 装備レベル上限
		/// </summary>
		public long LevelLimit { get; set; }

		/// <summary>
		/// 効果種別
		/// （オプションの効果内容（OptionObjectEffectType）を参照）
		/// </summary>
		public string EffectType { get; set; }

		/// <summary>
		/// 初期効果値
		/// </summary>
		public double EffectValue { get; set; }

		/// <summary>
		/// 獲得値上昇倍率
		/// </summary>
		public double EffectValueUpRate { get; set; }

		/// <summary>
		/// 開始日
		/// </summary>
		public string StartDate { get; set; }

		/// <summary>
		/// 終了日
		/// </summary>
		public string EndDate { get; set; }

		/// <summary>
		/// 特殊付与スキルID
		/// </summary>
		public long SpecialSkillId { get; set; }

		/// <summary>
		/// 特殊付与スキル開始日
		/// </summary>
		public string SpecialStartDate { get; set; }

		/// <summary>
		/// 特殊付与スキル終了日
		/// </summary>
		public string SpecialEndDate { get; set; }

		/// <summary>
		/// 1 when the special skill never expires.
		/// </summary>
		public long PermanentSpecialSkillFlg { get; set; }

		/// <summary>
		/// 特殊付与スキルの発生条件種別
		/// （装備オプションの特殊付与スキルの発動（EquipmentOptionSkillTrigeringType）を参照）
		/// </summary>
		public long SpecialTrigeringType { get; set; }

		/// <summary>
		/// 特殊付与スキルの発生条件対象
		/// 特殊付与スキルの発生条件種別で設定した種類によって意味が異なる。
		/// 以下は、カンマで区切り複数設定
		/// 1: 免疫タイプID
		/// 2: 攻撃タイプID
		/// 3: エレメントタイプID
		/// 4: 属性ID
		/// 8: プレイヤー情報：パーティー装備の数
		/// </summary>
		public string SpecialTrigeringObjectId { get; set; }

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
		/// Cached ToDateTime result for updateDate_. It stays default(DateTime), which is
		/// DateTime.MinValue, until a non-null value is set, because assigning null to a fresh
		/// instance equals the null field and skips the parse.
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
				// String != compares contents. Setting the same text again, for example on a
				// repeated Parse of an unchanged row, skips the conversion and keeps the cached
				// DateTime.
				if (updateDate_ != value)
				{
					updateDate_ = value;
					parsed_updateDate_ = ModelsUtil.ModelsHelper.ToDateTime(value);
				}
			}
		}

		public DateTime GetParsedUpdateDate() { return parsed_updateDate_; }


		public void Parse(EquipmentOption model)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64(model.Id);
				Name = model.Name;
				Caption = model.Caption;
				SkillId = ModelsUtil.ModelsHelper.ToInt64(model.SkillId);
				LevelLimit = ModelsUtil.ModelsHelper.ToInt64(model.LevelLimit);
				EffectType = model.EffectType;
				EffectValue = ModelsUtil.ModelsHelper.ToDouble(model.EffectValue);
				EffectValueUpRate = ModelsUtil.ModelsHelper.ToDouble(model.EffectValueUpRate);
				StartDate = model.StartDate;
				EndDate = model.EndDate;
				SpecialSkillId = ModelsUtil.ModelsHelper.ToInt64(model.SpecialSkillId);
				SpecialStartDate = model.SpecialStartDate;
				SpecialEndDate = model.SpecialEndDate;
				PermanentSpecialSkillFlg = ModelsUtil.ModelsHelper.ToInt64(model.PermanentSpecialSkillFlg);
				SpecialTrigeringType = ModelsUtil.ModelsHelper.ToInt64(model.SpecialTrigeringType);
				// Copied as one string with no splitting, so a comma-separated value stays a
				// single string.
				SpecialTrigeringObjectId = model.SpecialTrigeringObjectId;
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64(model.DeleteFlg);
				InsertDate = model.InsertDate;
				UpdateDate = model.UpdateDate;
		}

		/// <summary>
		/// Each value is cast with (string), so a column delivered as a boxed number or other
		/// non-string object throws InvalidCastException.
		/// </summary>
		public void Parse(System.Collections.IDictionary param)
		{
				Id = ModelsUtil.ModelsHelper.ToInt64((string)param["id"]);
				Name = (string)param["name"];
				Caption = (string)param["caption"];
				SkillId = ModelsUtil.ModelsHelper.ToInt64((string)param["skill_id"]);
				LevelLimit = ModelsUtil.ModelsHelper.ToInt64((string)param["level_limit"]);
				EffectType = (string)param["effect_type"];
				EffectValue = ModelsUtil.ModelsHelper.ToDouble((string)param["effect_value"]);
				EffectValueUpRate = ModelsUtil.ModelsHelper.ToDouble((string)param["effect_value_up_rate"]);
				StartDate = (string)param["start_date"];
				EndDate = (string)param["end_date"];
				SpecialSkillId = ModelsUtil.ModelsHelper.ToInt64((string)param["special_skill_id"]);
				SpecialStartDate = (string)param["special_start_date"];
				SpecialEndDate = (string)param["special_end_date"];
				PermanentSpecialSkillFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["permanent_special_skill_flg"]);
				SpecialTrigeringType = ModelsUtil.ModelsHelper.ToInt64((string)param["special_trigering_type"]);
				SpecialTrigeringObjectId = (string)param["special_trigering_object_id"];
				DeleteFlg = ModelsUtil.ModelsHelper.ToInt64((string)param["delete_flg"]);
				InsertDate = (string)param["insert_date"];
				UpdateDate = (string)param["update_date"];
		}
	}

#pragma warning restore 108
}
