using ModelsUtil;
using System;
using System.Collections;
using UnityLibs;
using Model.Master.Interfaces;
using Model.Master;

namespace Model.Master
{
	/// <summary>スキル</summary>
	public class ParsedSkill
		: IParsedMasterModel
	{
		#region コンストラクタ

		/// <summary>
		/// Leaves every property at its default: longs and doubles are 0, strings are null, and
		/// GetParsedUpdateDate returns default(DateTime) until Parse or a property set fills them.
		/// </summary>
		public ParsedSkill() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedSkill(Skill model) {
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedSkill(IDictionary param)
		{
			// Runs the dictionary Parse, so each value in param must be a string or null because
			// that overload casts every value with (string).
			Parse(param);
		}

		#endregion

		/// <summary>
		/// Fixed name of the master table this class maps; because the property is implemented
		/// explicitly, it is reachable only through an IParsedMasterModel reference.
		/// </summary>
		string IParsedMasterModel.TableName { get { return "skill"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// The cast throws InvalidCastException when the model is not a Skill, so this instance
			// must only be handed models of the table it names.
			Parse((Skill)model);
		}
		
		                    /// <summary>スキルID</summary>
						public long Id { get; set; }
		/// <summary>スキル名</summary>
	public string Name { get; set; }
	/// <summary>キャプション</summary>
	public string Caption { get; set; }
	/// <summary>種別</summary>
						public long Category { get; set; }
		/// <summary>スキル最大レベル</summary>
						public long MaxLevel { get; set; }
		/// <summary>属性ID</summary>
						public long AttributeId { get; set; }
		/// <summary>装備効果</summary>
						public long EquipmentCategory { get; set; }
		/// <summary>使用SP</summary>
						public long UseSp { get; set; }
		/// <summary>発動タイミング</summary>
						public long Timing { get; set; }
	/// <summary>
	/// Kept as the raw column string; this class does no splitting or conversion of it.
	/// </summary>
	public string SkillEffectIds { get; set; }
						public long EnchantType { get; set; }
						public long EnchantValueType { get; set; }
						public double EnchantValue { get; set; }
						public double EnchantValueUpRate { get; set; }
						public double EnchantTime { get; set; }
						public double EnchantRate { get; set; }
						public long EffectType { get; set; }
						public long EffectValueType { get; set; }
						public double EffectValue { get; set; }
						public double EffectValueUpRate { get; set; }
						public long EffectRangeType { get; set; }
	public string EffectTarget { get; set; }
						public long AndOr { get; set; }
						public long ConditionType { get; set; }
	public string ConditionScript { get; set; }
						public long AttackType { get; set; }
						public long RangeType { get; set; }
						public long SpRecoverPace { get; set; }
						public long RengekiTime { get; set; }
						public long RengekiStartTime { get; set; }
						public long RengekiDuration { get; set; }
						public long RengekiFlg { get; set; }
						public long LowerSkillId { get; set; }
	public string AnimId { get; set; }
						public long AnimTransType { get; set; }
						public long CombiTargetCategory { get; set; }
	public string CombiTargetNo { get; set; }
	/// <summary>削除可否</summary>
						public long DeleteFlg { get; set; }
		/// <summary>登録日時</summary>
	public string InsertDate { get; set; }




#region パース済みフィールドを取得するメソッド群



	/// <summary>
	/// Backing store for UpdateDate; it starts null, so the first assignment of any non-null string
	/// counts as a change.
	/// </summary>
	private string updateDate_ ;
	private DateTime parsed_updateDate_ ;
	/// <summary>更新日時</summary>
	public string UpdateDate {
		get {
			return this.updateDate_ ;
		}
		set {
			// Skips conversion when the same string is assigned again; for example, running Parse
			// twice with the same update_date converts only on the first run. Assigning null to a
			// fresh object also skips, because it equals the initial null.
			if (this.updateDate_ != value) {
				this.updateDate_ = value ;
				// Conversion runs at set time, so whatever ToDateTime does with the string happens
				// inside Parse or the constructor, and later reads are plain field returns.
				this.parsed_updateDate_ = value.ToDateTime() ;
			}
		}
}


	/// <summary> パース済みの DateTime型の UpdateDate を取得します </summary>
	public DateTime GetParsedUpdateDate() {
		return this.parsed_updateDate_ ;
	}

	/// <summary> スキル </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(Skill model) {
		// Assigns every property in declaration order and overwrites values from any earlier
		// Parse, so one instance can be refilled with another row.
		Id = model.Id.ToInt64() ;
		Name = model.Name ;
		Caption = model.Caption ;
		Category = model.Category.ToInt64() ;
		MaxLevel = model.MaxLevel.ToInt64() ;
		AttributeId = model.AttributeId.ToInt64() ;
		EquipmentCategory = model.EquipmentCategory.ToInt64() ;
		UseSp = model.UseSp.ToInt64() ;
		Timing = model.Timing.ToInt64() ;
		SkillEffectIds = model.SkillEffectIds ;
		EnchantType = model.EnchantType.ToInt64() ;
		EnchantValueType = model.EnchantValueType.ToInt64() ;
		EnchantValue = model.EnchantValue.ToDouble() ;
		EnchantValueUpRate = model.EnchantValueUpRate.ToDouble() ;
		EnchantTime = model.EnchantTime.ToDouble() ;
		EnchantRate = model.EnchantRate.ToDouble() ;
		EffectType = model.EffectType.ToInt64() ;
		EffectValueType = model.EffectValueType.ToInt64() ;
		EffectValue = model.EffectValue.ToDouble() ;
		EffectValueUpRate = model.EffectValueUpRate.ToDouble() ;
		EffectRangeType = model.EffectRangeType.ToInt64() ;
		EffectTarget = model.EffectTarget ;
		AndOr = model.AndOr.ToInt64() ;
		ConditionType = model.ConditionType.ToInt64() ;
		ConditionScript = model.ConditionScript ;
		AttackType = model.AttackType.ToInt64() ;
		RangeType = model.RangeType.ToInt64() ;
		SpRecoverPace = model.SpRecoverPace.ToInt64() ;
		RengekiTime = model.RengekiTime.ToInt64() ;
		RengekiStartTime = model.RengekiStartTime.ToInt64() ;
		RengekiDuration = model.RengekiDuration.ToInt64() ;
		RengekiFlg = model.RengekiFlg.ToInt64() ;
		LowerSkillId = model.LowerSkillId.ToInt64() ;
		AnimId = model.AnimId ;
		AnimTransType = model.AnimTransType.ToInt64() ;
		CombiTargetCategory = model.CombiTargetCategory.ToInt64() ;
		CombiTargetNo = model.CombiTargetNo ;
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		// Set last, and through the property rather than the field, so the cached DateTime is
		// updated along with the string.
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> スキル </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		// Keys are snake_case forms of the property names; for example max_level feeds MaxLevel
		// and rengeki_start_time feeds RengekiStartTime. A value of any type other than string
		// makes the (string) cast throw InvalidCastException.
		Id = ((string)param["id"]).ToInt64() ;
		Name = (string)param["name"] ;
		Caption = (string)param["caption"] ;
		Category = ((string)param["category"]).ToInt64() ;
		MaxLevel = ((string)param["max_level"]).ToInt64() ;
		AttributeId = ((string)param["attribute_id"]).ToInt64() ;
		EquipmentCategory = ((string)param["equipment_category"]).ToInt64() ;
		UseSp = ((string)param["use_sp"]).ToInt64() ;
		Timing = ((string)param["timing"]).ToInt64() ;
		SkillEffectIds = (string)param["skill_effect_ids"] ;
		EnchantType = ((string)param["enchant_type"]).ToInt64() ;
		EnchantValueType = ((string)param["enchant_value_type"]).ToInt64() ;
		EnchantValue = ((string)param["enchant_value"]).ToDouble() ;
		EnchantValueUpRate = ((string)param["enchant_value_up_rate"]).ToDouble() ;
		EnchantTime = ((string)param["enchant_time"]).ToDouble() ;
		EnchantRate = ((string)param["enchant_rate"]).ToDouble() ;
		EffectType = ((string)param["effect_type"]).ToInt64() ;
		EffectValueType = ((string)param["effect_value_type"]).ToInt64() ;
		EffectValue = ((string)param["effect_value"]).ToDouble() ;
		EffectValueUpRate = ((string)param["effect_value_up_rate"]).ToDouble() ;
		EffectRangeType = ((string)param["effect_range_type"]).ToInt64() ;
		EffectTarget = (string)param["effect_target"] ;
		AndOr = ((string)param["and_or"]).ToInt64() ;
		ConditionType = ((string)param["condition_type"]).ToInt64() ;
		ConditionScript = (string)param["condition_script"] ;
		AttackType = ((string)param["attack_type"]).ToInt64() ;
		RangeType = ((string)param["range_type"]).ToInt64() ;
		SpRecoverPace = ((string)param["sp_recover_pace"]).ToInt64() ;
		RengekiTime = ((string)param["rengeki_time"]).ToInt64() ;
		RengekiStartTime = ((string)param["rengeki_start_time"]).ToInt64() ;
		RengekiDuration = ((string)param["rengeki_duration"]).ToInt64() ;
		RengekiFlg = ((string)param["rengeki_flg"]).ToInt64() ;
		LowerSkillId = ((string)param["lower_skill_id"]).ToInt64() ;
		AnimId = (string)param["anim_id"] ;
		AnimTransType = ((string)param["anim_trans_type"]).ToInt64() ;
		CombiTargetCategory = ((string)param["combi_target_category"]).ToInt64() ;
		CombiTargetNo = (string)param["combi_target_no"] ;
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		// Goes through the setter just as the typed overload does, so both Parse paths leave the
		// same cached DateTime for the same string.
		UpdateDate = (string)param["update_date"] ;
	}


}


}
