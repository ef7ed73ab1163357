using UnityEngine;

namespace Next
{
	/// <summary>
	/// ダメージと回復の計算. Ratio values of the masters are per-mille changes (200 is +20%),
	/// DecreaseFixed values per-mille multipliers (1000 is unchanged), Fixed values plain amounts.
	/// </summary>
	public static class DamageCalculator
	{
		/// <summary>
		/// 属性の有利不利
		/// </summary>
		public static class Element
		{
			/// <summary>Damage multipliers of an advantageous and a disadvantageous hit (plain values).</summary>
			public const float AdvantageousDamageRate = 1.5f;
			public const float DisAdvantageousDamageRate = 0.75f;

			/// <summary>
			/// Fire beats wood, wood beats water, water beats fire; holy and dark beat each other.
			/// </summary>
			public static Constant.ElementAdvantageType CheckAdvantageousElement(Constant.Element attacker, Constant.Element defender)
			{
				if (IsAdvantage(attacker, defender)) return Constant.ElementAdvantageType.Advantage;
				if (IsAdvantage(defender, attacker) && !IsAdvantage(attacker, defender)) return Constant.ElementAdvantageType.DisAdvantage;
				return Constant.ElementAdvantageType.None;
			}

			private static bool IsAdvantage(Constant.Element attacker, Constant.Element defender)
			{
				switch (attacker)
				{
					case Constant.Element.Fire: return defender == Constant.Element.Wood;
					case Constant.Element.Wood: return defender == Constant.Element.Water;
					case Constant.Element.Water: return defender == Constant.Element.Fire;
					case Constant.Element.Holy: return defender == Constant.Element.Dark;
					case Constant.Element.Dark: return defender == Constant.Element.Holy;
				}
				return false;
			}

			public static float GetDamageRate(Constant.Element attacker, Constant.Element defender)
			{
				switch (CheckAdvantageousElement(attacker, defender))
				{
					case Constant.ElementAdvantageType.Advantage: return AdvantageousDamageRate;
					case Constant.ElementAdvantageType.DisAdvantage: return DisAdvantageousDamageRate;
				}
				return 1f;
			}
		}

		/// <summary>千分率を割合にする(250 は 0.25)</summary>
		public static float ToPermil(float value)
		{
			return value * 0.001f;
		}

		/// <summary>千分率の増減を倍率にする(200 は 1.2)</summary>
		public static float CorrectRatioAmountToMultiply(float ratioAmount)
		{
			return 1f + ToPermil(ratioAmount);
		}

		/// <summary>
		/// マスターの値をその種類で使う値にする: Ratio a multiplier, DecreaseFixed a per-mille
		/// multiplier, anything else the value itself.
		/// </summary>
		public static float CalcValue(Constant.ValueType valueType, float value)
		{
			switch (valueType)
			{
				case Constant.ValueType.Ratio:
					return CorrectRatioAmountToMultiply(value);
				case Constant.ValueType.DecreaseFixed:
					return ToPermil(value);
			}
			return value;
		}

		/// <summary>
		/// 回復量: Fixed heals the value, other types a per-mille share of maxHp. With
		/// isApplyEnchant the receiver's recover enchants (Ratio multipliers, fixed additions) apply.
		/// </summary>
		public static int CalcRecover(Constant.ValueType valueType, float value, CharacterStatus status, WaveEnemyProperty property, int maxHp, bool isApplyEnchant = true)
		{
			float amount = (valueType == Constant.ValueType.Fixed || valueType == Constant.ValueType.IncreaseFixed)
				? value
				: maxHp * ToPermil(value);

			if (isApplyEnchant && status != null)
			{
				foreach (var enchant in status.Enchants)
				{
					if (enchant == null || enchant.Type != Constant.EnchantType.Recover) continue;
					amount = ApplyValue(amount, enchant.ValueType, enchant.Amount);
				}
			}
			return Mathf.RoundToInt(amount);
		}

		/// <summary>
		/// 通常攻撃のダメージ: attack (power and damage enchants) less half the defense, at least 1,
		/// then the element rate.
		/// </summary>
		public static int CalcNormalAttackDamage(CharacterCtrl attacker, CharacterCtrl target)
		{
			return CalcDamage(attacker, target, 1f);
		}

		/// <summary>
		/// スキルのダメージ: as a normal attack with the skill's effect value as multiplier (Ratio)
		/// or addition (Fixed).
		/// </summary>
		public static int CalcSkillDamage(CharacterCtrl attacker, CharacterCtrl target, BattleDataSkillEffect effect)
		{
			if (effect.EffectValueType == Constant.ValueType.Fixed || effect.EffectValueType == Constant.ValueType.IncreaseFixed)
			{
				return CalcDamage(attacker, target, 1f) + Mathf.RoundToInt(effect.EffectValue);
			}
			return CalcDamage(attacker, target, CalcValue(effect.EffectValueType, effect.EffectValue));
		}

		private static int CalcDamage(CharacterCtrl attacker, CharacterCtrl target, float rate)
		{
			var user = attacker.Status;
			float power = user.Power + user.AdditionalPower;
			foreach (var enchant in user.Enchants)
			{
				if (enchant == null) continue;
				if (enchant.Type == Constant.EnchantType.Damage || enchant.Type == Constant.EnchantType.Physical)
				{
					power = ApplyValue(power, enchant.ValueType, enchant.Amount);
				}
			}

			float defense = 0f;
			if (!user.IsEnchant(Constant.EnchantType.IgnoreDefense))
			{
				defense = target.Status.IsPlayerSide && BattleParty.Instance != null && BattleParty.Instance.Status.HitPoint != null
					? BattleParty.Instance.Status.Defense + BattleParty.Instance.Status.AdditionalDefense
					: target.Status.Defense + target.Status.AdditionalDefense;
			}

			float damage = Mathf.Max(1f, power * rate - defense * 0.5f);
			damage *= Element.GetDamageRate(user.Element, target.Status.Element);
			return Mathf.Max(1, Mathf.RoundToInt(damage));
		}

		/// <summary>
		/// Ratio and DecreaseFixed values multiply (see CalcValue), Fixed and IncreaseFixed add.
		/// </summary>
		private static float ApplyValue(float amount, Constant.ValueType valueType, float value)
		{
			switch (valueType)
			{
				case Constant.ValueType.Ratio:
				case Constant.ValueType.DecreaseFixed:
					return amount * CalcValue(valueType, value);
				case Constant.ValueType.Fixed:
				case Constant.ValueType.IncreaseFixed:
					return amount + value;
			}
			return amount;
		}
	}
}
