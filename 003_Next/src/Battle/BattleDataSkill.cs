// Files in namespace Next name the skill record without a using of Next.Skill; this points them at it.
global using BattleDataSkill = Next.Skill.BattleDataSkill;
using System;
using System.Collections.Generic;

namespace Next.Skill
{
	/// <summary>
	/// 戦闘で使うスキル(マスターのスキルとその効果をレベル込みでまとめたもの)
	/// </summary>
	public class BattleDataSkill
	{
		public long Id { get; set; }
		public string Name { get; set; }
		public string Summary { get; set; }
		public Constant.SkillCategory Category { get; set; }
		public int Level { get; set; }
		public int MaxLevel { get; set; }
		public Constant.Element Element { get; set; }
		public Constant.WeaponType EquipmentCategory { get; set; }
		/// <summary>使用SP</summary>
		public int Cost { get; set; }
		public Constant.SkillAvailablePhase Timing { get; set; }
		public float RengekiDuration { get; set; }
		public float RengekiStartTime { get; set; }
		public long LowerSkillId { get; set; }
		public bool IsLeaderSkill { get; set; }
		public string AnimId { get; set; }
		public int AnimIdCount { get; set; }
		public Constant.AnimationTransType AnimTransType { get; set; }
		public List<BattleDataSkillEffect> SkillEffects { get; set; }
		public bool IsRengeki { get; set; }
		public Constant.AttackType AttackType { get; set; }
		public Constant.AttackRangeType AttackRangeType { get; set; }
		/// <summary>特殊演出スキル(条件を満たした時に代わりに使われる)</summary>
		public BattleDataSpecialSkill SpecialSkill { get; set; }
		public BattleDataSkill BeforeCounterSkillData { get; set; }
		public BattleDataSkill AfterCounterSkillData { get; set; }

		public BattleDataSkill()
		{
			SkillEffects = new List<BattleDataSkillEffect>();
		}

		/// <summary>
		/// いずれかの効果がその種類か
		/// </summary>
		public bool IsType(Constant.SkillType type)
		{
			return SkillEffects.Exists(x => x.EffectType == type);
		}

		/// <summary>
		/// 使用するスキル: the special skill when one of the characters triggers it, else this skill.
		/// </summary>
		public BattleDataSkill GetNormalSkillData(List<CharacterCtrl> targetList)
		{
			if (SpecialSkill == null || SpecialSkill.SpecialSkillData == null || targetList == null)
			{
				return this;
			}
			return SpecialSkill.IsTriggered(targetList) ? SpecialSkill.SpecialSkillData : this;
		}
	}
}

namespace Next
{
	/// <summary>
	/// スキル効果. The Modefied values are the values at the skill's level; EnchantValue and
	/// EffectValue read and write them.
	/// </summary>
	public class BattleDataSkillEffect
	{
		public long Id { get; set; }
		public int Level { get; set; }
		public Constant.EnchantType EnchantType { get; set; }
		public Constant.ValueType EnchantValueType { get; set; }
		public float EnchantValueWithoutLevelUp { get; set; }
		public float ModefiedEnchantValue { get; set; }
		public float EnchantTime { get; set; }
		/// <summary>付与確率(0から1)</summary>
		public float EnchantRate { get; set; }
		public Constant.SkillType EffectType { get; set; }
		public float EffectValueWithoutLevelUp { get; set; }
		public float ModefiedEffectValue { get; set; }
		public Constant.ValueType EffectValueType { get; set; }
		public float EffectValueUpRate { get; set; }
		public float EnchantValueUpRate { get; set; }
		/// <summary>条件の対象(E1からE5は属性, C1からC3は武器種, B/Dと番号は付与効果)</summary>
		public string EffectTarget { get; set; }
		public int AndOr { get; set; }
		public Constant.SkillConditionType ConditionType { get; set; }
		public string ConditionScript { get; set; }
		public Constant.SkillEffectiveBattleCategory EffectiveBattleCategory { get; set; }
		public Constant.SkillRange Range { get; set; }
		public Constant.SkillCombiCategory CombiTargetCategory { get; set; }
		public string CombiTargetNo { get; set; }
		public Constant.AttackType AttackType { get; set; }
		public Constant.AttackRangeType AttackRangeType { get; set; }

		public BattleDataSkillEffect()
		{
			EffectTarget = string.Empty;
		}

		public float EnchantValue
		{
			get { return ModefiedEnchantValue; }
			set { ModefiedEnchantValue = value; }
		}

		public float EffectValue
		{
			get { return ModefiedEffectValue; }
			set { ModefiedEffectValue = value; }
		}
	}

	/// <summary>
	/// 特殊演出スキル: used instead of its skill while the period lasts and one of the trigger
	/// characters is in the party.
	/// </summary>
	public class BattleDataSpecialSkill
	{
		public long Id { get; set; }
		public long SpecialSkillId { get; set; }
		public long SkillId { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndData { get; set; }
		public Constant.SpecialSkillCategory TrigeringType { get; set; }
		/// <summary>発動条件のキャラクターID</summary>
		public List<long> TrigeringObjectId { get; set; }
		public Next.Skill.BattleDataSkill SpecialSkillData { get; set; }

		public BattleDataSpecialSkill()
		{
			TrigeringObjectId = new List<long>();
		}

		public bool IsTriggered(List<CharacterCtrl> targetList)
		{
			// An unset date leaves that side of the period open.
			var global = UniqueComponent<gv>.Instance;
			var now = (global != null && global.Now != null) ? global.Now.DateTimeNow : DateTime.Now;
			if (StartDate != default(DateTime) && now < StartDate) return false;
			if (EndData != default(DateTime) && EndData < now) return false;

			return targetList.Exists(x => x != null && x.Status != null && TrigeringObjectId.Contains(x.Status.CharacterId));
		}
	}
}
