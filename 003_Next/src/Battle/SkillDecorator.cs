/*
 * Carries one skill use (the user, the skill and the chosen targets) into SkillDecorator.Execute.
 * Execute walks the skill's effects in order and, for each effect, the targets that its range
 * picks. It applies damage, recovery, an enchant or a cure to each target. Targets are picked
 * again for every effect, so the dying check runs anew before each effect.
 */
using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// スキル実行時の情報: who uses which skill on whom.
	/// </summary>
	public class SkillDecoratorInformation
	{
		public CharacterCtrl User { get; set; }
		public BattleDataSkill Skill { get; set; }
		public List<CharacterCtrl> Targets { get; set; }

		public SkillDecoratorInformation(CharacterCtrl user, BattleDataSkill skill, List<CharacterCtrl> targets)
		{
			User = user;
			Skill = skill;
			Targets = targets;
		}
	}

	/// <summary>
	/// スキルの実行: applies each effect of the skill (damage, recover, enchant; cure is
	/// CureSkillDecorator's) to the targets that its range covers.
	/// </summary>
	public class SkillDecorator
	{
		protected CharacterCtrl User { get; private set; }

		public virtual void Setup(CharacterCtrl user)
		{
			User = user;
		}

		public virtual void Execute(SkillDecoratorInformation param)
		{
			foreach (var effect in param.Skill.SkillEffects)
			{
				foreach (var target in GetTargets(param, effect))
				{
					ExecuteEffect(param, effect, target);
				}
			}
		}

		/// <summary>
		/// 効果範囲の対象: Single the first target, Multi every target, Self and User the user,
		/// Party the user's side.
		/// </summary>
		protected static List<CharacterCtrl> GetTargets(SkillDecoratorInformation param, BattleDataSkillEffect effect)
		{
			var targets = new List<CharacterCtrl>();
			// A range not listed here leaves the list empty, so the effect reaches no one.
			switch (effect.Range)
			{
				case Constant.SkillRange.Single:
					// With no chosen targets, a Single effect has nobody to act on.
					if (param.Targets.Count > 0) targets.Add(param.Targets[0]);
					break;
				case Constant.SkillRange.Multi:
					targets.AddRange(param.Targets);
					break;
				case Constant.SkillRange.Self:
				case Constant.SkillRange.User:
					targets.Add(param.User);
					break;
				case Constant.SkillRange.Party:
					// A player-side user reaches the party's units; any other user reaches the
					// non-null enemies.
					targets.AddRange(param.User.Status.IsPlayerSide ? BattleParty.Instance.Units : BattleParty.Instance.GetEnemiesWithoutNull());
					break;
			}
			// Null entries and dying characters are dropped after the range is resolved, so even
			// Self can come back empty.
			targets.RemoveAll(x => x == null || x.Status.IsDying);
			return targets;
		}

		protected virtual void ExecuteEffect(SkillDecoratorInformation param, BattleDataSkillEffect effect, CharacterCtrl target)
		{
			switch (effect.EffectType)
			{
				case Constant.SkillType.Damage:
					target.TakeDamage(DamageCalculator.CalcSkillDamage(param.User, target, effect), param.User,
						effect.AttackType, effect.AttackRangeType, Constant.FinishType.Normal, 0, Constant.DamageMotionType.None);
					break;

				case Constant.SkillType.Recover:
					// Player-side recovery is measured against the shared party pool's maximum;
					// enemies use their own HP maximum.
					int maxHp = target.Status.IsPlayerSide ? BattleParty.Instance.Status.HitPoint.MaxValue : target.Status.HP.MaxValue;
					int recover = DamageCalculator.CalcRecover(effect.EffectValueType, effect.EffectValue, target.Status, target.EnemyProperty, maxHp);
					// The recovery is negated and goes through TakeDamage as negative damage
					// marked DamageType.Recover.
					target.TakeDamage(-recover, param.User, Constant.AttackType.None, Constant.AttackRangeType.None,
						Constant.FinishType.Normal, Constant.DamageType.Recover, Constant.DamageMotionType.None);
					break;

				case Constant.SkillType.Enchant:
					var hit = EnchantChecker.IsAbleToTakeEnchant(target.Status, target.EnemyProperty, param.User.Status, effect);
					// The enchant is applied only on Success; every other hit result does nothing.
					if (hit == Constant.EnchantHitType.Success)
					{
						EnchantInfluence.Influence(target, param.User, effect.EnchantType, effect.EnchantValueType, effect.EnchantValue,
							effect.EnchantTime, effect.Range, null, param.User.Status.TemporalIsSpecificSkillEnable);
					}
					break;

				case Constant.SkillType.Cure:
					// Cure is handed to CureSkillDecorator.
					CureSkillDecorator.Cure(target, effect);
					break;
			}
		}
	}
}
