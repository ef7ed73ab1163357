/*
 * Loads one skill from the master data in two asynchronous steps and hands it to onFinished in a
 * list. Request sends the skill id. The skill-list callback finds the row and keeps it in the
 * skill field. It then finishes at once (an empty list for an unknown id, an effectless skill when
 * there are no effect ids) or requests the effect rows. The effect-list callback builds the skill
 * from the kept row. CreateSkill turns a row and its effect rows into battle data at a level.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using ModelsUtil;
using Network;

namespace Next
{
	/// <summary>
	/// マスターからスキルを用意する: the skill row, then its effect rows in the order of its
	/// SkillEffectIds, at the level asked for (each level above 1 adds the up rate once).
	/// </summary>
	public class SkillInitializer : IGetParsedSkillListListener, IGetParsedSkillEffectListListener
	{
		public class SkillInformation
		{
			public long SkillId { get; private set; }
			public int Level { get; private set; }
			public bool IsLeaderSkill { get; private set; }

			public SkillInformation(long skillId, int level, bool isLeaderSkill)
			{
				SkillId = skillId;
				Level = level;
				IsLeaderSkill = isLeaderSkill;
			}
		}

		private readonly SkillInformation information;
		private readonly Action<List<BattleDataSkill>> onFinished;
		/// <summary>
		/// Set by the skill-list callback, and read by the effect-list callback that follows it.
		/// </summary>
		private ParsedSkill skill;

		private SkillInitializer(SkillInformation information, Action<List<BattleDataSkill>> onFinished)
		{
			this.information = information;
			this.onFinished = onFinished;
		}

		/// <summary>
		/// スキルを読み込む(onFinished gets the skill in a list; an unknown id gives an empty list)
		/// </summary>
		public static void Request(SkillInformation information, Action<List<BattleDataSkill>> onFinished)
		{
			// Each request gets its own instance, so its information and callback are not shared
			// with other requests.
			RequestHelper.GetParsedSkillListVer2(new SkillInitializer(information, onFinished), new[] { information.SkillId });
		}

		void IGetParsedSkillListListener.OnGetParsedSkillList(List<ParsedSkill> list)
		{
			// The first row with the asked id is used; all other rows are ignored.
			skill = list.Find(x => x.Id == information.SkillId);
			if (skill == null)
			{
				onFinished(new List<BattleDataSkill>());
				return;
			}
			var effectIds = new List<long>(skill.SkillEffectIds.StringToInt64List());
			if (effectIds.Count == 0)
			{
				// With no effect ids, no second request is made and the skill is built with an
				// empty effect list.
				onFinished(new List<BattleDataSkill> { CreateSkill(skill, new List<ParsedSkillEffect>(), information.Level, information.IsLeaderSkill) });
				return;
			}
			RequestHelper.GetParsedSkillEffectListVer2(this, effectIds);
		}

		void IGetParsedSkillEffectListListener.OnGetParsedSkillEffectList(List<ParsedSkillEffect> list)
		{
			onFinished(new List<BattleDataSkill> { CreateSkill(skill, list, information.Level, information.IsLeaderSkill) });
		}

		/// <summary>
		/// The battle skill of a skill row at a level, with its effects: the rows of effects whose
		/// ids are in its SkillEffectIds, in that order (rows not found are left out).
		/// </summary>
		public static BattleDataSkill CreateSkill(ParsedSkill skill, List<ParsedSkillEffect> effects, int level, bool isLeaderSkill)
		{
			// Levels below 1 are raised to 1, so a level of 0 builds a level-1 skill with no up
			// rate added.
			level = Math.Max(1, level);
			var data = new BattleDataSkill();
			data.Id = skill.Id;
			data.Name = skill.Name;
			data.Summary = skill.Caption;
			data.Category = (Constant.SkillCategory)skill.Category;
			data.Level = level;
			data.MaxLevel = (int)skill.MaxLevel;
			data.Element = (Constant.Element)skill.AttributeId;
			data.EquipmentCategory = (Constant.WeaponType)skill.EquipmentCategory;
			data.Cost = (int)skill.UseSp;
			data.Timing = (Constant.SkillAvailablePhase)skill.Timing;
			data.RengekiDuration = skill.RengekiDuration;
			data.RengekiStartTime = skill.RengekiStartTime;
			data.LowerSkillId = skill.LowerSkillId;
			data.IsLeaderSkill = isLeaderSkill;
			data.AnimId = skill.AnimId;
			// Counts the comma-separated parts of AnimId, so "a,b,c" gives 3; null or empty gives
			// 0.
			data.AnimIdCount = string.IsNullOrEmpty(skill.AnimId) ? 0 : skill.AnimId.Split(',').Length;
			data.AnimTransType = (Constant.AnimationTransType)skill.AnimTransType;
			// Any nonzero flag counts as true.
			data.IsRengeki = skill.RengekiFlg != 0;
			data.AttackType = (Constant.AttackType)skill.AttackType;
			data.AttackRangeType = (Constant.AttackRangeType)skill.RangeType;

			// Effects follow the order of SkillEffectIds, not the order of the fetched list. An id
			// listed twice adds the effect twice, and an id without a row is skipped.
			foreach (var id in skill.SkillEffectIds.StringToInt64List())
			{
				var master = effects.Find(x => x.Id == id);
				if (master == null)
				{
					continue;
				}
				var effect = new BattleDataSkillEffect();
				effect.Id = master.Id;
				effect.Level = level;
				effect.EnchantType = (Constant.EnchantType)master.EnchantType;
				effect.EnchantValueType = (Constant.ValueType)master.EnchantValueType;
				effect.EnchantValueWithoutLevelUp = (float)master.EnchantValue;
				effect.EnchantValueUpRate = (float)master.EnchantValueUpRate;
				// The value is the base plus the up rate once per level above 1, computed in
				// double and then cast. For example, value 100 with up rate 10 gives 120 at level
				// 3 and 100 at level 1.
				effect.ModefiedEnchantValue = (float)(master.EnchantValue + master.EnchantValueUpRate * (level - 1));
				effect.EnchantTime = (float)master.EnchantTime;
				effect.EnchantRate = (float)master.EnchantRate;
				effect.EffectType = (Constant.SkillType)master.EffectType;
				effect.EffectValueType = (Constant.ValueType)master.EffectValueType;
				effect.EffectValueWithoutLevelUp = (float)master.EffectValue;
				effect.EffectValueUpRate = (float)master.EffectValueUpRate;
				// Uses the same level rule as the enchant value: 50 with up rate 5 gives 60 at
				// level 3.
				effect.ModefiedEffectValue = (float)(master.EffectValue + master.EffectValueUpRate * (level - 1));
				effect.Range = (Constant.SkillRange)master.EffectRangeType;
				// A null target becomes empty, which SkillCondition treats as matching everyone.
				effect.EffectTarget = master.EffectTarget ?? string.Empty;
				effect.AndOr = (int)master.AndOr;
				effect.ConditionType = (Constant.SkillConditionType)master.ConditionType;
				effect.ConditionScript = master.ConditionScript;
				// The combination fields come from the skill row, so every effect of the skill
				// gets the same values.
				effect.CombiTargetCategory = (Constant.SkillCombiCategory)skill.CombiTargetCategory;
				effect.CombiTargetNo = skill.CombiTargetNo;
				// The skill's attack and range types are copied onto each effect, and damage is
				// applied with them.
				effect.AttackType = data.AttackType;
				effect.AttackRangeType = data.AttackRangeType;
				data.SkillEffects.Add(effect);
			}
			return data;
		}
	}
}
