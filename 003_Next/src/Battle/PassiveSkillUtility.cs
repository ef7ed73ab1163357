/*
 * Works out passive skill amounts for one enchant type by adding up the EnchantValue of a
 * character's matching skill patterns. The public getters all go through GetSum, split by value
 * kind (ratio or fixed) and by group (abilities or leader skills). The two debuff amounts add the
 * fixed sums of both groups. GetRatio turns each group's ratio sum into a multiplier and
 * multiplies the two. GetPatterns gathers the patterns that GetSum then filters.
 */
using System.Collections.Generic;
using Next.BattleViewUtility;

namespace Next
{
	/// <summary>
	/// パッシブスキルの効果量. A character's passive skills are its abilities (support, equipment
	/// and hearty) and its leader skills; each group's ratios add up, the groups multiply.
	/// </summary>
	public static class PassiveSkillUtility
	{
		public static bool IsEquarl(float a, float b)
		{
			return UIWidgetExtenstions.IsEquarl(a, b);
		}

		/// <summary>
		/// 種類の効果の千分率の合計(isAbility: the abilities, else the leader skills).
		/// </summary>
		public static float GetSumOfPassiveSkillRatioAmount(CharacterStatus status, WaveEnemyProperty property, Constant.EnchantType type, Constant.EnchantType targetType, bool isAbility)
		{
			return GetSum(status, type, targetType, isAbility, true);
		}

		/// <summary>
		/// 種類の効果の固定値の合計(isAbility: the abilities, else the leader skills).
		/// </summary>
		public static float GetSumOfPassiveSkillFixedAmount(CharacterStatus status, WaveEnemyProperty property, Constant.EnchantType type, Constant.EnchantType targetType, bool isAbility)
		{
			return GetSum(status, type, targetType, isAbility, false);
		}

		/// <summary>付与者が状態異常の確率に足す量</summary>
		public static float GetDebuffAdditionalPassiveSkillFixedAmount(CharacterStatus user, WaveEnemyProperty property, Constant.EnchantType enchantType)
		{
			// The same debuff enchant type is summed over the abilities and then the leader
			// skills. The caller's enchantType is handed on as each pattern's target type.
			return GetSumOfPassiveSkillFixedAmount(user, property, Constant.EnchantType.PassiveAbnormalStatusProbablity, enchantType, true)
				+ GetSumOfPassiveSkillFixedAmount(user, property, Constant.EnchantType.PassiveAbnormalStatusProbablity, enchantType, false);
		}

		/// <summary>対象が状態異常の確率から引く量</summary>
		public static float GetDebuffRegistPassiveSkillFixedAmount(CharacterStatus target, WaveEnemyProperty property, Constant.EnchantType enchantType)
		{
			return GetSumOfPassiveSkillFixedAmount(target, property, Constant.EnchantType.PassiveAbnormalStatusResist, enchantType, true)
				+ GetSumOfPassiveSkillFixedAmount(target, property, Constant.EnchantType.PassiveAbnormalStatusResist, enchantType, false);
		}

		/// <summary>経験値の倍率</summary>
		public static float GetIncreaseExpPassiveSkillRatioAmount(CharacterStatus status, WaveEnemyProperty property)
		{
			// None as the target type sets no particular enchant on the patterns being checked.
			return GetRatio(status, property, Constant.EnchantType.PassiveIncreaseExperiencePoint);
		}

		/// <summary>ゴールドの倍率</summary>
		public static float GetIncreaseGoldPassiveSkillRatioAmount(CharacterStatus status, WaveEnemyProperty property)
		{
			return GetRatio(status, property, Constant.EnchantType.PassiveIncreaseGold);
		}

		private static float GetRatio(CharacterStatus status, WaveEnemyProperty property, Constant.EnchantType type)
		{
			// Each group's ratio sum is corrected into a multiplier on its own, and the two
			// multipliers are then multiplied, so abilities and leader skills compound rather than
			// add.
			return DamageCalculator.CorrectRatioAmountToMultiply(GetSumOfPassiveSkillRatioAmount(status, property, type, Constant.EnchantType.None, true))
				* DamageCalculator.CorrectRatioAmountToMultiply(GetSumOfPassiveSkillRatioAmount(status, property, type, Constant.EnchantType.None, false));
		}

		/// <summary>
		/// For example, two ability patterns of the asked type with ratio values 100 and 50, both
		/// giving an effect, sum to 150. A fixed-value pattern of the same type adds nothing to the
		/// ratio sum.
		/// </summary>
		private static float GetSum(CharacterStatus status, Constant.EnchantType type, Constant.EnchantType targetType, bool isAbility, bool isRatio)
		{
			float sum = 0f;
			foreach (var pattern in GetPatterns(status, isAbility))
			{
				// Patterns without an effect or without effect data are skipped, so a character
				// with no matching patterns sums to 0.
				var data = pattern.Effect == null ? null : pattern.Effect.SkillEffectData;
				if (data == null || data.EnchantType != type) continue;
				// Any value type other than Ratio counts as fixed.
				bool isRatioValue = data.EnchantValueType == Constant.ValueType.Ratio;
				if (isRatioValue != isRatio) continue;

				// The target type is set before GetEffect is called, so that the check for this
				// pattern sees it.
				pattern.SetTargetEnchantType(targetType);
				if (pattern.GetEffect(status) != null)
				{
					// A pattern adds its value only when GetEffect on the character returns an
					// effect.
					sum += data.EnchantValue;
				}
			}
			return sum;
		}

		/// <summary>
		/// Builds a new list on each call. Abilities come from the support, equipment and hearty
		/// groups, in that order; otherwise only the leader group is used. Null groups are skipped,
		/// as are collections without NormalSkillData.
		/// </summary>
		public static List<PassiveSkillPattern> GetPatterns(CharacterStatus status, bool isAbility)
		{
			var patterns = new List<PassiveSkillPattern>();
			var groups = isAbility
				? new[] { status.SupportAbillityData, status.EquipmentAbillityData, status.HartyAbillity }
				: new[] { status.LeaderAbillityData };
			// The party units are passed only for a player-side character while a BattleParty
			// exists; enemies and party-less calls pass null to GetPattern.
			var party = status.IsPlayerSide && BattleParty.Instance != null ? BattleParty.Instance.Units : null;
			foreach (var group in groups)
			{
				if (group == null) continue;
				foreach (var collection in group)
				{
					if (collection != null && collection.NormalSkillData != null)
					{
						patterns.AddRange(collection.GetPattern(party));
					}
				}
			}
			return patterns;
		}
	}
}
