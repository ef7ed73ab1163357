using System;

namespace Next
{
	/// <summary>
	/// 効果の付与. An enchant of a type the character already has is renewed in place (amount,
	/// time, enchanter); a new one is a component of the character's kind for that type, entered
	/// on it and added to its status.
	/// </summary>
	public static class EnchantInfluence
	{
		/// <summary>
		/// Gives the enchant; onInfluenced runs once it is on (co-op battles send it on from there).
		/// A time of -1 lasts for the whole battle.
		/// </summary>
		public static CharacterEnchant Influence(CharacterCtrl target, CharacterCtrl user, Constant.EnchantType type, Constant.ValueType valueType,
			float amount, float time, Constant.SkillRange range = Constant.SkillRange.Single, Action onInfluenced = null, bool isSpecific = false)
		{
			var status = target.Status;
			var enchant = status.Enchants.Find(x => x != null && x.Type == type);
			bool isNew = enchant == null;
			if (isNew)
			{
				enchant = CreateEnchant(target, type);
				enchant.Type = type;
			}

			enchant.ValueType = valueType;
			enchant.Amount = amount;
			enchant.Time = time;
			enchant.TimeMax = time;
			enchant.RefEnchanter = user;
			enchant.IsSpecific = isSpecific;

			int count;
			status.TakeEnchantCount.TryGetValue(type, out count);
			status.TakeEnchantCount[type] = count + 1;

			if (isNew)
			{
				status.Enchants.Add(enchant);
				enchant.Enter(target);
			}

			if (onInfluenced != null)
			{
				onInfluenced();
			}
			return enchant;
		}

		/// <summary>
		/// パッシブスキルによる効果(戦闘中ずっと続く)
		/// </summary>
		public static CharacterEnchant InfluencePassiveSkill(CharacterCtrl target, Constant.EnchantType type, Constant.ValueType valueType, float amount)
		{
			return Influence(target, null, type, valueType, amount, -1f);
		}

		private static CharacterEnchant CreateEnchant(CharacterCtrl target, Constant.EnchantType type)
		{
			var owner = target.gameObject;
			switch (type)
			{
				case Constant.EnchantType.Speed: return owner.AddComponent<CharacterEnchantSpeed>();
				case Constant.EnchantType.Damage: return owner.AddComponent<CharacterEnchantDamage>();
				case Constant.EnchantType.Recover: return owner.AddComponent<CharacterEnchantRecover>();
				case Constant.EnchantType.HitPointRegeneration:
				case Constant.EnchantType.PassiveHitPointRegeneration:
					return owner.AddComponent<CharacterEnchantHitPointRegeneration>();
				case Constant.EnchantType.Poison: return owner.AddComponent<CharacterEnchantPoison>();
				case Constant.EnchantType.Paralyze: return owner.AddComponent<CharacterEnchantParalyze>();
				case Constant.EnchantType.Curse: return owner.AddComponent<CharacterEnchantCurse>();
				case Constant.EnchantType.Sleep: return owner.AddComponent<CharacterEnchantSleep>();
				case Constant.EnchantType.Freeze: return owner.AddComponent<CharacterEnchantFreeze>();
				case Constant.EnchantType.ComboTimeExtend: return owner.AddComponent<CharacterEnchantComboTime>();
				case Constant.EnchantType.Flinch: return owner.AddComponent<CharacterEnchantFlinch>();
				case Constant.EnchantType.Burn: return owner.AddComponent<CharacterEnchantBurn>();
				case Constant.EnchantType.Shield:
				case Constant.EnchantType.SpecialShield:
					return owner.AddComponent<CharacterEnchantShield>();
				case Constant.EnchantType.IgnoreDefense: return owner.AddComponent<CharacterEnchantIgnoreDefense>();
				case Constant.EnchantType.InvalidateDisenchant: return owner.AddComponent<CharacterEnchantInvalidateDisenchant>();
				case Constant.EnchantType.Provocation: return owner.AddComponent<CharacterEnchantProvocation>();
				case Constant.EnchantType.Guts: return owner.AddComponent<CharacterEnchantGuts>();
			}
			return owner.AddComponent<CharacterEnchant>();
		}
	}
}
