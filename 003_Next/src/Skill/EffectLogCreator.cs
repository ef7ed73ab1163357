/*
 * Builds the battle-log text for skills by looking up localization keys through Localization.Get,
 * joining them into sentences and adding bracket tags for bold and color. GetExecutedMessage
 * announces that a skill was used, from its type and its colored name. GetSummaryMessage describes
 * a Recover, Cure or Enchant effect by chaining a range phrase, an enchant-type phrase and a value
 * phrase in that fixed order. Effect targets arrive as one comma-separated string of codes;
 * GetEffectTargetMessage(string) splits it into a list, and the list overloads turn the codes into
 * localized words joined with the multi-target connector. Every member is static and shares only
 * the readonly key strings and two colors, so the calls can be made in any order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

namespace Next.Skill
{
	/// <summary>スキルログメッセージ変換クラス</summary>
	public static class EffectLogCreator
	{
		/// <summary>
		/// Localization keys. Each value is identical to its field name, and the text is fetched
		/// through Localization.Get only when a message is assembled; this class keeps no cached
		/// text.
		/// </summary>
		private static readonly string Battle_SingleTarget_Message = "Battle_SingleTarget_Message";
		private static readonly string Battle_MultiTarget_Message = "Battle_MultiTarget_Message";
		private static readonly string Battle_RangeTarget_Message = "Battle_RangeTarget_Message";
		private static readonly string Battle_SingleEnchantTarget_Message = "Battle_SingleEnchantTarget_Message";
		private static readonly string Battle_ExecutedSkill_Message = "Battle_ExecutedSkill_Message";
		private static readonly string Battle_ExecutedEnchant_Message = "Battle_ExecutedEnchant_Message";
		private static readonly string Battle_ExecutedRecover_Message = "Battle_ExecutedRecover_Message";
		private static readonly string Battle_AttackType_Message = "Battle_AttackType_Message";
		private static readonly string Battle_CounterType_Message = "Battle_CounterType_Message";
		private static readonly string Battle_RecoverType_Message = "Battle_RecoverType_Message";
		private static readonly string Battle_EnchantType_Message = "Battle_EnchantType_Message";
		private static readonly string Battle_CureType_Message = "Battle_CureType_Message";
		private static readonly string Battle_SingleRange_Message = "Battle_SingleRange_Message";
		private static readonly string Battle_MultiRange_Message = "Battle_MultiRange_Message";
		private static readonly string Battle_UserRange_Message = "Battle_UserRange_Message";
		private static readonly string Battle_PartyRange_Message = "Battle_PartyRange_Message";
		/// <summary>
		/// Keys for effect-target words. The element and job keys are chosen from target codes, and
		/// the EnchantEffectTarget keys name a status effect as the thing a cure removes.
		/// </summary>
		private static readonly string Battle_FireElementEffectTarget_Message = "Battle_FireElementEffectTarget_Message";
		private static readonly string Battle_WaterElementEffectTarget_Message = "Battle_WaterElementEffectTarget_Message";
		private static readonly string Battle_WoodElementEffectTarget_Message = "Battle_WoodElementEffectTarget_Message";
		private static readonly string Battle_HolyElementEffectTarget_Message = "Battle_HolyElementEffectTarget_Message";
		private static readonly string Battle_DarkElementEffectTarget_Message = "Battle_DarkElementEffectTarget_Message";
		private static readonly string Battle_HeavyJobEffectTarget_Message = "Battle_HeavyJobEffectTarget_Message";
		private static readonly string Battle_LightJobEffectTarget_Message = "Battle_LightJobEffectTarget_Message";
		private static readonly string Battle_MagicJobEffectTarget_Message = "Battle_MagicJobEffectTarget_Message";
		private static readonly string Battle_SpeedEnchantEffectTarget_Message = "Battle_SpeedEnchantEffectTarget_Message";
		private static readonly string Battle_DamageEnchantEffectTarget_Message = "Battle_DamageEnchantEffectTarget_Message";
		private static readonly string Battle_PhysicalEnchantEffectTarget_Message = "Battle_PhysicalEnchantEffectTarget_Message";
		private static readonly string Battle_RecoverEnchantEffectTarget_Message = "Battle_RecoverEnchantEffectTarget_Message";
		private static readonly string Battle_HitPointRegenerationEnchantEffectTarget_Message = "Battle_HitPointRegenerationEnchantEffectTarget_Message";
		private static readonly string Battle_SkillPointRegenerationEnchantEffectTarget_Message = "Battle_SkillPointRegenerationEnchantEffectTarget_Message";
		private static readonly string Battle_PoisonEnchantEffectTarget_Message = "Battle_PoisonEnchantEffectTarget_Message";
		private static readonly string Battle_ParalyzeEnchantEffectTarget_Message = "Battle_ParalyzeEnchantEffectTarget_Message";
		private static readonly string Battle_CurseEnchantEffectTarget_Message = "Battle_CurseEnchantEffectTarget_Message";
		private static readonly string Battle_SleepEnchantEffectTarget_Message = "Battle_SleepEnchantEffectTarget_Message";
		private static readonly string Battle_FreezeEnchantEffectTarget_Message = "Battle_FreezeEnchantEffectTarget_Message";
		private static readonly string Battle_YellDamageEnchantEffectTarget_Message = "Battle_YellDamageEnchantEffectTarget_Message";
		private static readonly string Battle_InvincibleEnchantEffectTarget_Message = "Battle_InvincibleEnchantEffectTarget_Message";
		private static readonly string Battle_FlinchEnchantEffectTarget_Message = "Battle_FlinchEnchantEffectTarget_Message";
		private static readonly string Battle_BurnEnchantEffectTarget_Message = "Battle_BurnEnchantEffectTarget_Message";
		private static readonly string Battle_ShieldEnchantEffectTarget_Message = "Battle_ShieldEnchantEffectTarget_Message";
		private static readonly string Battle_IgnoreDefenseEnchantEffectTarget_Message = "Battle_IgnoreDefenseEnchantEffectTarget_Message";
		private static readonly string Battle_InvalidateEnchantEnchantEffectTarget_Message = "Battle_InvalidateEnchantEnchantEffectTarget_Message";
		private static readonly string Battle_ProvocationEnchantEffectTarget_Message = "Battle_ProvocationEnchantEffectTarget_Message";
		private static readonly string Battle_GutsEnchantEffectTarget_Message = "Battle_GutsEnchantEffectTarget_Message";
		private static readonly string Battle_AllEnchantEffectTarget_Message = "Battle_AllEnchantEffectTarget_Message";
		/// <summary>
		/// Keys for the plain enchant names used by GetEnchantTypeMesssage(EnchantType). The Shield
		/// key also covers SpecialShield.
		/// </summary>
		private static readonly string Battle_SpeedEnchant_Message = "Battle_SpeedEnchant_Message";
		private static readonly string Battle_DamageEnchant_Message = "Battle_DamageEnchant_Message";
		private static readonly string Battle_PhysicalEnchant_Message = "Battle_PhysicalEnchant_Message";
		private static readonly string Battle_RecoverEnchant_Message = "Battle_RecoverEnchant_Message";
		private static readonly string Battle_HitPointRegenerationEnchant_Message = "Battle_HitPointRegenerationEnchant_Message";
		private static readonly string Battle_SkillPointRegenerationEnchant_Message = "Battle_SkillPointRegenerationEnchant_Message";
		private static readonly string Battle_DataDrainEnchant_Message = "Battle_DataDrainEnchant_Message";
		private static readonly string Battle_PoisonEnchant_Message = "Battle_PoisonEnchant_Message";
		private static readonly string Battle_ParalyzeEnchant_Message = "Battle_ParalyzeEnchant_Message";
		private static readonly string Battle_CurseEnchant_Message = "Battle_CurseEnchant_Message";
		private static readonly string Battle_SleepEnchant_Message = "Battle_SleepEnchant_Message";
		private static readonly string Battle_FreezeEnchant_Message = "Battle_FreezeEnchant_Message";
		private static readonly string Battle_YellDamageEnchant_Message = "Battle_YellDamageEnchant_Message";
		private static readonly string Battle_InvincibleEnchant_Message = "Battle_InvincibleEnchant_Message";
		private static readonly string Battle_FlinchEnchant_Message = "Battle_FlinchEnchant_Message";
		private static readonly string Battle_BurnEnchant_Message = "Battle_BurnEnchant_Message";
		private static readonly string Battle_ShieldEnchant_Message = "Battle_ShieldEnchant_Message";
		private static readonly string Battle_IgnoreDefenseEnchant_Message = "Battle_IgnoreDefenseEnchant_Message";
		private static readonly string Battle_InvalidateDisenchantEnchant_Message = "Battle_InvalidateDisenchantEnchant_Message";
		private static readonly string Battle_ProvocationEnchant_Message = "Battle_ProvocationEnchant_Message";
		private static readonly string Battle_GutsEnchant_Message = "Battle_GutsEnchant_Message";
		/// <summary>
		/// Closing phrases chosen by GetEnchantValueTypeMesssage. The last two tell a raising
		/// enchant apart from a lowering one.
		/// </summary>
		private static readonly string Battle_RecoverEffectType_Message = "Battle_RecoverEffectType_Message";
		private static readonly string Battle_CureEffectType_Message = "Battle_CureEffectType_Message";
		private static readonly string Battle_EnchantEffectType_Message = "Battle_EnchantEffectType_Message";
		private static readonly string Battle_DisenchantEffectType_Message = "Battle_DisenchantEffectType_Message";

		/// <summary>
		/// Colors passed to ToColor: the first for skill names and combo finishes, the second for
		/// player names.
		/// </summary>
		private static readonly Color SkillNameColor = new Color(238, 238, 0);
		private static readonly Color PlayerNameColor = new Color(0, 255, 0);

		/// <summary>
		/// Produces the type word, then the skill name in the skill color inside 「」, then the
		/// executed phrase and a full-width exclamation mark. The type word is empty when the skill
		/// matches none of the types GetEffectTypeMessage checks, so the bracketed name then comes
		/// first.
		/// </summary>
		public static string GetExecutedMessage(BattleDataSkill target)
		{
			return GetEffectTypeMessage(target) + "「" + GetSkillMessage(target) + "」" + Localization.Get(Battle_ExecutedSkill_Message) + "！";
		}

		/// <summary>
		/// effectTarget is split twice, once for the range phrase and once for the enchant phrase,
		/// so a null string throws from Split. An empty string yields a one-element list holding
		/// "", which GetEffectTargetMessage skips.
		/// </summary>
		public static string GetSummaryMessage(Constant.SkillType effectType, float value, Constant.ValueType valueType, Constant.EnchantType enchantType, Constant.SkillRange range, string effectTarget)
		{
			// Only these three effect types have a summary. Damage, Counter and any other type
			// return an empty string before any lookup.
			switch (effectType)
			{
				case Constant.SkillType.Recover:
				case Constant.SkillType.Cure:
				case Constant.SkillType.Enchant:
				break;
				default:
				return string.Empty;
			}

			// The order matters: range and targets first, then what is affected, then whether it
			// raises or lowers, so the pieces read as one sentence. For an Enchant with range
			// Single and target "E1", this gives SingleRange + RangeTarget + Fire + SingleTarget,
			// then the enchant name, then the effect-type phrase.
			return
				GetRangeMessage(range, GetEffectTargetMessage(effectTarget), effectType) +
				GetEnchantTypeMesssage(effectType, enchantType, GetEffectTargetMessage(effectTarget)) +
				GetEnchantValueTypeMesssage(effectType, value, valueType, enchantType);
		}
		/// <summary>
		/// Puts the count and a space before the fixed label and colors the result with the skill
		/// color, so 3 gives "3 " followed by the label. This text does not go through
		/// Localization.Get.
		/// </summary>
		public static string GetRengekiFinishMessage(int count)
		{
			return ToColor(count.ToString() + " 連撃フィニッシュ", SkillNameColor);
		}

		public static string GetColoredPlayerName(string x)
		{
			return ToColor(x, PlayerNameColor);
		}

		/// <summary>
		/// Wraps the text in [b] and [/b]. The text itself is inserted unchanged, with no escaping.
		/// </summary>
		public static string ToBold(string x)
		{
			return "[b]" + x + "[/b]";
		}

		/// <summary>
		/// Produces "[RRGGBB]text[-]" from the six hex digits returned by
		/// ColorUtility.ToHtmlStringRGB, with no leading '#' and no alpha. The trailing [-] ends
		/// the color span.
		/// </summary>
		public static string ToColor(string x, Color color)
		{
			return "[" + ColorUtility.ToHtmlStringRGB(color) + "]" + x + "[-]";
		}

		/// <summary>
		/// Checks the types in a fixed priority: Damage, Counter, Recover, Enchant, Cure. A skill
		/// for which IsType reports several of these gets the word for the first match only, and a
		/// skill that matches none gets an empty string.
		/// </summary>
		public static string GetEffectTypeMessage(BattleDataSkill target)
		{
			var message = string.Empty;
			if (target.IsType(Constant.SkillType.Damage))
			{
				message = Localization.Get(Battle_AttackType_Message);
			}
			else if (target.IsType(Constant.SkillType.Counter))
			{
				message = Localization.Get(Battle_CounterType_Message);
			}
			else if (target.IsType(Constant.SkillType.Recover))
			{
				message = Localization.Get(Battle_RecoverType_Message);
			}
			else if (target.IsType(Constant.SkillType.Enchant))
			{
				message = Localization.Get(Battle_EnchantType_Message);
			}
			else if (target.IsType(Constant.SkillType.Cure))
			{
				message = Localization.Get(Battle_CureType_Message);
			}
			return message;
		}

		/// <summary>
		/// Colors the skill's Name as it is. A null name concatenates as empty text between the
		/// tags.
		/// </summary>
		public static string GetSkillMessage(BattleDataSkill target)
		{
			return ToColor(target.Name, SkillNameColor);
		}

		/// <summary>
		/// Builds the range word, then an optional target list, then a closing connector. A range
		/// value that is not listed leaves the range word empty. targets must not be null, because
		/// Count is read directly.
		/// </summary>
		public static string GetRangeMessage(Constant.SkillRange target, List<string> targets, Constant.SkillType type)
		{
			var message = string.Empty;
			switch (target)
			{
			case Constant.SkillRange.Single:
				message = Localization.Get(Battle_SingleRange_Message);
				break;
			case Constant.SkillRange.Multi:
				message = Localization.Get(Battle_MultiRange_Message);
				break;
			case Constant.SkillRange.User:
				message = Localization.Get(Battle_UserRange_Message);
				break;
			case Constant.SkillRange.Party:
				message = Localization.Get(Battle_PartyRange_Message);
				break;
			}

			// Only a non-empty list is expanded. GetEffectTargetMessage adds its own RangeTarget
			// connector in front whenever at least one code is recognized.
			if (targets.Count > 0)
			{
				message += GetEffectTargetMessage(targets);
			}

			// Enchant skills get SingleTarget only if something was written before, so an enchant
			// with no range word and no recognized targets adds nothing here. Every other type
			// always gets RangeTarget, even when the message was empty; for example, an unlisted
			// range with no recognized targets returns just that connector.
			switch (type)
			{
			case Constant.SkillType.Enchant:
				if (!string.IsNullOrEmpty(message))
				{
					message += Localization.Get(Battle_SingleTarget_Message);
				}
				break;

			default:
				message += Localization.Get(Battle_RangeTarget_Message);
				break;
			}
			return message;
		}

		/// <summary>
		/// Turns codes E1–E5 (the element words) and C1–C3 (the Heavy, Light and Magic job words)
		/// into localized text, and drops any other code, including an empty one. When every
		/// element code or every job code is present, that whole group is left out rather than
		/// listed member by member. ["E1","E2","E3","E4","E5","C2"] gives RangeTarget + Light, and
		/// ["E1","C1"] gives RangeTarget + Fire + MultiTarget + Heavy.
		/// </summary>
		public static string GetEffectTargetMessage(List<string> targets)
		{
			var parsedTargets = new List<string>();
			// Both flags depend on the whole list, so they are computed before the loop that reads
			// one code at a time.
			bool isIncludeAllElement = IsIncludeAllElementCondition(targets);
			bool isIncludeAllWeaponType = IsIncludeAllWeaponTypeCondition(targets);

			foreach (var target in targets)
			{
				var result = string.Empty;
				switch (target)
				{
				case "E1":
					if (isIncludeAllElement) continue;
					result = Localization.Get(Battle_FireElementEffectTarget_Message);
					break;
				case "E2":
					if (isIncludeAllElement) continue;
					result = Localization.Get(Battle_WaterElementEffectTarget_Message);
					break;
				case "E3":
					if (isIncludeAllElement) continue;
					result = Localization.Get(Battle_WoodElementEffectTarget_Message);
					break;
				case "E4":
					if (isIncludeAllElement) continue;
					result = Localization.Get(Battle_HolyElementEffectTarget_Message);
					break;
				case "E5":
					if (isIncludeAllElement) continue;
					result = Localization.Get(Battle_DarkElementEffectTarget_Message);
					break;
				case "C1":
					if (isIncludeAllWeaponType) continue;
					result = Localization.Get(Battle_HeavyJobEffectTarget_Message);
					break;
				case "C2":
					if (isIncludeAllWeaponType) continue;
					result = Localization.Get(Battle_LightJobEffectTarget_Message);
					break;
				case "C3":
					if (isIncludeAllWeaponType) continue;
					result = Localization.Get(Battle_MagicJobEffectTarget_Message);
					break;

				// Unknown codes skip the add below, so they never create a leading connector or an
				// empty entry.
				default:
					continue;
				}

				// Every word after the first gets the MultiTarget connector in front. Duplicate
				// codes are not merged, so "E1,E1" lists Fire twice.
				if (parsedTargets.Count > 0)
				{
					parsedTargets.Add(Localization.Get(Battle_MultiTarget_Message) + result);
				}
				else
				{
					parsedTargets.Add(result);
				}
			}

			var builder = new StringBuilder();

			// The RangeTarget connector appears only when at least one word survived, so a list in
			// which every code was skipped yields an empty string.
			if (parsedTargets.Count > 0)
			{
				builder.Append(Localization.Get(Battle_RangeTarget_Message));
			}

			foreach (var parsedTarget in parsedTargets)
			{
				builder.Append(parsedTarget);
			}

			return builder.ToString();
		}

		/// <summary>
		/// True only when all five element codes appear, in any order and possibly among other
		/// codes. A null list gives false.
		/// </summary>
		private static bool IsIncludeAllElementCondition(List<string> targets)
		{
			if (targets == null) return false;
			if (!targets.Contains("E1")) return false;
			if (!targets.Contains("E2")) return false;
			if (!targets.Contains("E3")) return false;
			if (!targets.Contains("E4")) return false;
			if (!targets.Contains("E5")) return false;
			return true;
		}
		/// <summary>
		/// The same check for the three job codes C1, C2 and C3.
		/// </summary>
		private static bool IsIncludeAllWeaponTypeCondition(List<string> targets)
		{
			if (targets == null) return false;
			if (!targets.Contains("C1")) return false;
			if (!targets.Contains("C2")) return false;
			if (!targets.Contains("C3")) return false;
			return true;
		}
		/// <summary>
		/// Splits on commas without trimming, so "E1, E2" yields " E2", which matches no case and
		/// is ignored. A null string throws.
		/// </summary>
		public static List<string> GetEffectTargetMessage(string target)
		{
			return target.Split(',').ToList();
		}


		/// <summary>
		/// Maps an enchant type to its plain-name key. Shield and SpecialShield share one name, and
		/// any value not listed returns an empty string.
		/// </summary>
		public static string GetEnchantTypeMesssage(Constant.EnchantType target)
		{
			var message = string.Empty;
			switch (target)
			{
			case Constant.EnchantType.Speed:
				message = Localization.Get(Battle_SpeedEnchant_Message);
				break;
			case Constant.EnchantType.Damage:
				message = Localization.Get(Battle_DamageEnchant_Message);
				break;
			case Constant.EnchantType.Physical:
				message = Localization.Get(Battle_PhysicalEnchant_Message);
				break;
			case Constant.EnchantType.Recover:
				message = Localization.Get(Battle_RecoverEnchant_Message);
				break;
			case Constant.EnchantType.HitPointRegeneration:
				message = Localization.Get(Battle_HitPointRegenerationEnchant_Message);
				break;
			case Constant.EnchantType.SkillPointRegeneration:
				message = Localization.Get(Battle_SkillPointRegenerationEnchant_Message);
				break;
			case Constant.EnchantType.Poison:
				message = Localization.Get(Battle_PoisonEnchant_Message);
				break;
			case Constant.EnchantType.Paralyze:
				message = Localization.Get(Battle_ParalyzeEnchant_Message);
				break;
			case Constant.EnchantType.Curse:
				message = Localization.Get(Battle_CurseEnchant_Message);
				break;
			case Constant.EnchantType.Sleep:
				message = Localization.Get(Battle_SleepEnchant_Message);
				break;
			case Constant.EnchantType.Freeze:
				message = Localization.Get(Battle_FreezeEnchant_Message);
				break;
			case Constant.EnchantType.YellDamage:
				message = Localization.Get(Battle_YellDamageEnchant_Message);
				break;
			case Constant.EnchantType.Invincible:
				message = Localization.Get(Battle_InvincibleEnchant_Message);
				break;
			case Constant.EnchantType.Flinch:
				message = Localization.Get(Battle_FlinchEnchant_Message);
				break;
			case Constant.EnchantType.Burn:
				message = Localization.Get(Battle_BurnEnchant_Message);
				break;
			case Constant.EnchantType.Shield:
			case Constant.EnchantType.SpecialShield:
				message = Localization.Get(Battle_ShieldEnchant_Message);
				break;
			case Constant.EnchantType.IgnoreDefense:
				message = Localization.Get(Battle_IgnoreDefenseEnchant_Message);
				break;
			case Constant.EnchantType.InvalidateDisenchant:
				message = Localization.Get(Battle_InvalidateDisenchantEnchant_Message);
				break;
			case Constant.EnchantType.Provocation:
				message = Localization.Get(Battle_ProvocationEnchant_Message);
				break;
			case Constant.EnchantType.Guts:
				message = Localization.Get(Battle_GutsEnchant_Message);
				break;
			}
			return message;
		}

		/// <summary>
		/// Covers the same cases as GetEnchantTypeMesssage(EnchantType) but returns the
		/// effect-target wording, which the cure summary uses for values handed to its second
		/// callback. InvalidateDisenchant uses the InvalidateEnchantEnchant target key.
		/// </summary>
		public static string GetCureSkillMessage(Constant.EnchantType type)
		{
			var message = string.Empty;
			switch (type)
			{
			case Constant.EnchantType.Speed:
				message = Localization.Get(Battle_SpeedEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Damage:
				message = Localization.Get(Battle_DamageEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Physical:
				message = Localization.Get(Battle_PhysicalEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Recover:
				message = Localization.Get(Battle_RecoverEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.HitPointRegeneration:
				message = Localization.Get(Battle_HitPointRegenerationEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.SkillPointRegeneration:
				message = Localization.Get(Battle_SkillPointRegenerationEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Poison:
				message = Localization.Get(Battle_PoisonEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Paralyze:
				message = Localization.Get(Battle_ParalyzeEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Curse:
				message = Localization.Get(Battle_CurseEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Sleep:
				message = Localization.Get(Battle_SleepEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Freeze:
				message = Localization.Get(Battle_FreezeEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.YellDamage:
				message = Localization.Get(Battle_YellDamageEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Invincible:
				message = Localization.Get(Battle_InvincibleEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Flinch:
				message = Localization.Get(Battle_FlinchEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Burn:
				message = Localization.Get(Battle_BurnEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Shield:
			case Constant.EnchantType.SpecialShield:
				message = Localization.Get(Battle_ShieldEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.IgnoreDefense:
				message = Localization.Get(Battle_IgnoreDefenseEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.InvalidateDisenchant:
				message = Localization.Get(Battle_InvalidateEnchantEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Provocation:
				message = Localization.Get(Battle_ProvocationEnchantEffectTarget_Message);
				break;
			case Constant.EnchantType.Guts:
				message = Localization.Get(Battle_GutsEnchantEffectTarget_Message);
				break;
			}
			return message;
		}


		/// <summary>
		/// Chooses the middle phrase of a summary by skill type. Cure lists what is cured from the
		/// targets, Enchant names the single enchant, and any type that GetSummaryMessage filters
		/// out gives an empty string.
		/// </summary>
		public static string GetEnchantTypeMesssage(Constant.SkillType skillType, Constant.EnchantType enchantType, List<string> targets)
		{
			var message = string.Empty;
			switch (skillType)
			{
			case Constant.SkillType.Recover:
				message = Localization.Get(Localization.Get(Battle_ExecutedRecover_Message) + Localization.Get(Battle_SingleEnchantTarget_Message));
				break;
			case Constant.SkillType.Cure:
				message = GetEnchantTypeMesssage(targets);
				break;
			case Constant.SkillType.Enchant:
				message = GetEnchantTypeMesssage(enchantType);
				break;
			}
			return message;
		}

		/// <summary>
		/// Passes the cure targets to CureSkillDecorator.CheckEffectTarget. Values handed to the
		/// first callback are shown with the plain enchant name, values handed to the second are
		/// shown with the effect-target wording, and both are cast to EnchantType. The third
		/// callback does nothing here. The entries are then joined with MultiTarget connectors and
		/// closed with SingleEnchantTarget.
		/// </summary>
		public static string GetEnchantTypeMesssage(List<string> targets)
		{
			var parsedTargets = new List<string>();
			CureSkillDecorator.CheckEffectTarget(targets,
				(buff) =>
				{
					// Both callbacks add to the same parsedTargets list, so the connector depends
					// on the combined count, and entries keep the order in which the callbacks
					// run.
					if (parsedTargets.Count > 0)
					{
						parsedTargets.Add(Localization.Get(Battle_MultiTarget_Message) + GetEnchantTypeMesssage((Constant.EnchantType)buff));
					}
					else
					{
						parsedTargets.Add(GetEnchantTypeMesssage((Constant.EnchantType)buff));
					}
				},
				(debuff) =>
				{
					if (parsedTargets.Count > 0)
					{
						parsedTargets.Add(Localization.Get(Battle_MultiTarget_Message) + GetCureSkillMessage((Constant.EnchantType)debuff));
					}
					else
					{
						parsedTargets.Add(GetCureSkillMessage((Constant.EnchantType)debuff));
					}
				},
				() => { }
			);

			// When no entry was added, the All word is used instead, so the result always names
			// something before the closing phrase.
			if (parsedTargets.Count == 0)
			{
				parsedTargets.Add(Localization.Get(Battle_AllEnchantEffectTarget_Message));
			}
			if (parsedTargets.Count > 0)
			{
				// The closing phrase is appended to the last entry rather than added as its own
				// entry, so it sits directly after the final target word.
				parsedTargets[parsedTargets.Count - 1] = parsedTargets[parsedTargets.Count - 1] + Localization.Get(Battle_SingleEnchantTarget_Message);
			}

			var builder = new StringBuilder();
			foreach (var parsedTarget in parsedTargets)
			{
				builder.Append(parsedTarget);
			}

			return builder.ToString();
		}

		/// <summary>
		/// Picks the closing phrase. Recover and Cure always get their fixed phrase, status-style
		/// enchants get the executed phrase, and numeric enchants get a raise or lower phrase,
		/// unless the value has no effect, in which case the whole phrase is empty. Skill types
		/// other than these three return an empty string.
		/// </summary>
		public static string GetEnchantValueTypeMesssage(Constant.SkillType effectType, float value, Constant.ValueType valueType, Constant.EnchantType enchantType)
		{
			var message = string.Empty;
			switch (effectType)
			{
			case Constant.SkillType.Recover:
				message = Localization.Get(Battle_RecoverEffectType_Message);
				break;
			case Constant.SkillType.Cure:
				message = Localization.Get(Battle_CureEffectType_Message);
				break;
			case Constant.SkillType.Enchant:
				// These enchant types are described as applied rather than by amount, so value and
				// valueType are not consulted for them.
				switch (enchantType)
				{
				case Constant.EnchantType.Poison:
				case Constant.EnchantType.Paralyze:
				case Constant.EnchantType.Curse:
				case Constant.EnchantType.Sleep:
				case Constant.EnchantType.Freeze:
				case Constant.EnchantType.Invincible:
				case Constant.EnchantType.Flinch:
				case Constant.EnchantType.Burn:
				case Constant.EnchantType.Shield:
				case Constant.EnchantType.InvalidateDisenchant:
				case Constant.EnchantType.Provocation:
				case Constant.EnchantType.Guts:
				case Constant.EnchantType.SpecialShield:
					message = Localization.Get(Battle_ExecutedEnchant_Message);
					break;

				default:
					// A Ratio or Fixed value of zero, or a DecreaseFixed value that rounds to
					// 1000, returns empty early, so no raise or lower phrase is shown.
					if (IsNotEffect(value, valueType)) return string.Empty;
					message = GetStatusEnchantsMessage(effectType, value, valueType, enchantType);
					break;
				}
				break;
			}
			return message;
		}


		/// <summary>
		/// Returns true for Ratio or Fixed values exactly equal to 0, and for DecreaseFixed values
		/// that Mathf.RoundToInt turns into 1000. For example, 999.6 becomes 1000 and counts as no
		/// effect, while 999.4 becomes 999 and does not. Other value types never count as no
		/// effect.
		/// </summary>
		private static bool IsNotEffect(float value, Constant.ValueType valueType)
		{
			bool isNotEffect = false;
			switch (valueType)
			{
			case Constant.ValueType.Ratio:
				if (value.Equals(0f))
				{
					isNotEffect = true;
				}
				break;
			case Constant.ValueType.Fixed:
				if (value.Equals(0f))
				{
					isNotEffect = true;
				}
				break;
			case Constant.ValueType.DecreaseFixed:
				// Mathf.RoundToInt rounds halves to the even integer, so 1000.5 also gives 1000,
				// while 1001.5 gives 1002.
				if (Mathf.RoundToInt(value) == 1000)
				{
					isNotEffect = true;
				}
				break;
			}
			return isNotEffect;
		}

		/// <summary>
		/// Checks IsNotEffect again, so a direct caller also gets an empty string for a value with
		/// no effect. Otherwise it passes the value, converted by DamageCalculator.CalcValue for
		/// the given value type, to EnchantChecker.IsBuff. True selects the enchant phrase and
		/// false selects the disenchant phrase.
		/// </summary>
		private static string GetStatusEnchantsMessage(Constant.SkillType effectType, float value, Constant.ValueType valueType, Constant.EnchantType enchantType)
		{
			var message = string.Empty;
			var isNotEffect = IsNotEffect(value, valueType);
			var realValue = DamageCalculator.CalcValue(valueType, value);

			if (isNotEffect)
			{
				return message;
			}
			else if (EnchantChecker.IsBuff(enchantType, valueType, realValue))
			{
				message = Localization.Get(Battle_EnchantEffectType_Message);
				return message;
			}
			message = Localization.Get(Battle_DisenchantEffectType_Message);
			return message;
		}
	}
}
