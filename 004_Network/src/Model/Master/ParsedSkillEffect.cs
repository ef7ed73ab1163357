using ModelsUtil;
using System;
using System.Collections;
using UnityLibs;
using Model.Master.Interfaces;
using Model.Master;

namespace Model.Master
{
	/// <summary>スキル効果</summary>
	public class ParsedSkillEffect
		: IParsedMasterModel
	{
		#region コンストラクタ

		public ParsedSkillEffect() {}

		/// <summary>
		/// mastermodelGenerator 生成時に利用
		/// </summary>
		public ParsedSkillEffect(SkillEffect model) {
			// Populates the object through Parse(SkillEffect), so the instance is complete once
			// construction returns.
			Parse(model);
		}

		/// <summary>
		/// ハッシュテーブル(プリミティブ型)からの生成時に利用
		/// </summary>
		public ParsedSkillEffect(IDictionary param)
		{
			Parse(param);
		}

		#endregion

		string IParsedMasterModel.TableName { get { return "skill_effect"; } }

		void IParsedMasterModel.Parse(IModel model) {
			// Throws InvalidCastException for any model that is not a SkillEffect.
			Parse((SkillEffect)model);
		}
		
		                    /// <summary>スキル効果ID</summary>
						public long Id { get; set; }
						/// <summary>
						/// These enchant and effect columns carry the same names and the same long
						/// and double types as the matching properties on the skill table class.
						/// </summary>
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
	/// <summary>削除可否</summary>
						public long DeleteFlg { get; set; }
		/// <summary>登録日時</summary>
	public string InsertDate { get; set; }




#region パース済みフィールドを取得するメソッド群



	private string updateDate_ ;
	private DateTime parsed_updateDate_ ;
	/// <summary>更新日時</summary>
	public string UpdateDate {
		get {
			return this.updateDate_ ;
		}
		set {
			// Reassigning an unchanged string leaves the cached DateTime as it is. Because the
			// field starts null, a null assignment on a new object never reaches ToDateTime.
			if (this.updateDate_ != value) {
				this.updateDate_ = value ;
				this.parsed_updateDate_ = value.ToDateTime() ;
			}
		}
}


	/// <summary> パース済みの DateTime型の UpdateDate を取得します </summary>
	public DateTime GetParsedUpdateDate() {
		// Reads the cache filled by the setter; it is default(DateTime) when UpdateDate has never
		// been set to a non-null string.
		return this.parsed_updateDate_ ;
	}

	/// <summary> スキル効果 </summary>
	/// <param name="model"> mastermodelGenerator 生成時に利用 </param>
public void Parse(SkillEffect model) {
		// Overwrites every property, so one instance can be refilled with another row.
		Id = model.Id.ToInt64() ;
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
		DeleteFlg = model.DeleteFlg.ToInt64() ;
		InsertDate = model.InsertDate ;
		UpdateDate = model.UpdateDate ;
}

#endregion

	/// <summary> スキル効果 </summary>
	/// <param name="param"> ハッシュテーブル(プリミティブ型)からの生成時に利用 </param>
	public void Parse(IDictionary param) {
		Id = ((string)param["id"]).ToInt64() ;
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
		DeleteFlg = ((string)param["delete_flg"]).ToInt64() ;
		InsertDate = (string)param["insert_date"] ;
		UpdateDate = (string)param["update_date"] ;
	}


}


}
