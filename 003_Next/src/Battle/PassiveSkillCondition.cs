using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// パッシブスキルの発動条件: the effect's target codes (elements, weapon types) against the
	/// target, and, when one is asked about, the enchant type the effect is for (its B/D codes;
	/// without such codes it is for every enchant).
	/// </summary>
	public class PassiveSkillCondition
	{
		private BattleDataSkillEffect skill;
		private readonly SkillCondition condition = new SkillCondition();
		private readonly List<Constant.EnchantType> enchantTypes = new List<Constant.EnchantType>();
		private Constant.EnchantType targetEnchantType = Constant.EnchantType.None;

		public void Initialize(BattleDataSkillEffect skill, CharacterStatus status)
		{
			this.skill = skill;
			condition.Initialize(skill.EffectTarget, skill.AndOr);

			enchantTypes.Clear();
			var targets = new List<string>((skill.EffectTarget ?? string.Empty).Split(','));
			CureSkillDecorator.CheckEffectTarget(targets,
				(buff) => enchantTypes.Add((Constant.EnchantType)buff),
				(debuff) => enchantTypes.Add((Constant.EnchantType)debuff),
				() => { });
		}

		public void SetTargetEnchantType(Constant.EnchantType TargetEnchant)
		{
			targetEnchantType = TargetEnchant;
		}

		public bool IsExecute(CharacterStatus target)
		{
			if (targetEnchantType != Constant.EnchantType.None && enchantTypes.Count > 0 && !enchantTypes.Contains(targetEnchantType))
			{
				return false;
			}
			if (skill.ConditionType == Constant.SkillConditionType.EnchantTarget)
			{
				return condition.IsExecute(target.Element, target.Weapon, Constant.EnemyType.Human);
			}
			return true;
		}
	}
}
