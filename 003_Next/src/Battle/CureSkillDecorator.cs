using System;
using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// 状態回復スキル. Its effect target codes name the enchants it removes: B and an enchant type
	/// number a buff, D and a number a debuff; without such a code it removes every enchant.
	/// </summary>
	public class CureSkillDecorator : SkillDecorator
	{
		/// <summary>
		/// Hands each buff code's enchant type to onBuff and each debuff code's to onDebuff; other
		/// codes (element and weapon conditions) go to onOther.
		/// </summary>
		public static void CheckEffectTarget(List<string> targets, Action<int> onBuff, Action<int> onDebuff, Action onOther)
		{
			foreach (var code in targets)
			{
				int type;
				if (code.Length >= 2 && int.TryParse(code.Substring(1), out type))
				{
					if (code[0] == 'B')
					{
						onBuff(type);
						continue;
					}
					if (code[0] == 'D')
					{
						onDebuff(type);
						continue;
					}
				}
				onOther();
			}
		}

		/// <summary>
		/// 効果を解除する. Buffs stay on a target that has InvalidateDisenchant.
		/// </summary>
		public static void Cure(CharacterCtrl target, BattleDataSkillEffect effect)
		{
			var types = new List<Constant.EnchantType>();
			var targets = new List<string>((effect.EffectTarget ?? string.Empty).Split(','));
			CheckEffectTarget(targets, (buff) => types.Add((Constant.EnchantType)buff), (debuff) => types.Add((Constant.EnchantType)debuff), () => { });

			bool isInvalidate = target.Status.IsEnchant(Constant.EnchantType.InvalidateDisenchant);
			foreach (var enchant in target.Status.Enchants)
			{
				if (enchant == null || enchant.IsParmanent()) continue;
				if (types.Count > 0 && !types.Contains(enchant.Type)) continue;
				if (isInvalidate && EnchantChecker.IsBuff(enchant.Type, enchant.ValueType, DamageCalculator.CalcValue(enchant.ValueType, enchant.Amount))) continue;
				enchant.Time = 0;
			}
			target.CheckRemovableEnchants(true);
		}
	}
}
