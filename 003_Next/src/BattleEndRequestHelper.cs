/*
 * Builds the values sent to the server when a battle ends: a result code string, drop entries, and
 * gold and experience scaled by party bonuses. The gold and experience multipliers are read from
 * the shared BattleParty, SingleBattleParty and BattleOptionSetting singletons, so the party must
 * still be populated when these helpers run. GetBattleGold and GetBattleExp apply those
 * multipliers to a base amount. GetSingleBattlePartyExpList reuses the experience result for every
 * character form. The drop helpers turn model drop data, or dropped enemy items, into request
 * objects.
 */
using System.Collections.Generic;
using static Constant;
using Model;
using Network;
using UnityEngine;

namespace Next
{
    public static class BattleEndRequestHelper
    {
		/// <summary>
		/// Reads the outcome flags from the shared BattleParty and converts them to the request
		/// code.
		/// </summary>
		public static string GetRequestBattleResult()
		{
			return GetBattleResult(BattleParty.Instance.IsSuccessBattle, BattleParty.Instance.IsRetired);
		}

		/// <summary>
		/// Success gives "1" whatever the retire flag says. A failed battle gives "3" if retired
		/// and otherwise keeps the default "0".
		/// </summary>
		public static string GetBattleResult(bool isSuccess, bool isRetired)
		{
			var result = "0";
			if (isSuccess)
			{
				result = "1";
			}
			else
			{
				if (isRetired)
				{
					result = "3";
				}
			}
			return result;
		}

		/// <summary>
		/// The new() constraint lets one helper build any drop subclass and fill its four shared
		/// fields.
		/// </summary>
		public static T GetBattleDrop<T>(long category, long type, long objectId, long count) where T : BattleBaseEndBattleDrop, new()
		{
			var drop = new T();
			drop.Category = category;
			drop.Type = type;
			drop.ObjectId = objectId;
			drop.Count = count;
			return drop;
		}

		/// <summary>
		/// A null or empty input gives an empty list, not null, so callers can always iterate the
		/// result.
		/// </summary>
		public static List<T> GetBattleDropList<T>(List<Model.DropData> targets) where T : BattleBaseEndBattleDrop, new()
		{
			var list = new List<T>();

			if (targets == null || targets.Count == 0)
			{
				return list;
			}

			Model.DropData drop;
			foreach (var item in targets)
			{
				drop = item;
				var addDrop = GetBattleDrop<T>(drop.Category, drop.Type, drop.ObjectId, drop.Count);
				list.Add(addDrop);
			}
			return list;
		}

		/// <summary>
		/// Item and any value not listed in the switch both fall back to TypeDependent.
		/// </summary>
		public static BattleBaseEndBattleDrop.Constants.Category ConvItemCategory(DropItemType type)
		{
			DropItemType param = type;
			switch( param )
			{
				case DropItemType.HitPointRecover:
					return BattleBaseEndBattleDrop.Constants.Category.HpRecovery;
				case DropItemType.SkillPointRecover:
					return BattleBaseEndBattleDrop.Constants.Category.SpRecovery;
				case DropItemType.Enchant:
					return BattleBaseEndBattleDrop.Constants.Category.Enchant;
				case DropItemType.VirusCore:
					return BattleBaseEndBattleDrop.Constants.Category.VirusCore;
				case DropItemType.Money:
					return BattleBaseEndBattleDrop.Constants.Category.DcCoin;
				case DropItemType.Chest:
					return BattleBaseEndBattleDrop.Constants.Category.DcChest;
				case DropItemType.GoldCoin:
					return BattleBaseEndBattleDrop.Constants.Category.GoldCoin;
				case DropItemType.SilverCoin:
					return BattleBaseEndBattleDrop.Constants.Category.SilverCoin;
				case DropItemType.BronzCoin:
					return BattleBaseEndBattleDrop.Constants.Category.BronzeCoin;
				case DropItemType.Item:
					return BattleBaseEndBattleDrop.Constants.Category.TypeDependent;
			}
			return BattleBaseEndBattleDrop.Constants.Category.TypeDependent;
		}
    
		public static int GetBattleGold(int baseGold)
		{
			// For example, a base of 100 with a multiplier of 1.3 passes 130 to CalcToInt, which
			// converts it to an int.
			return GameScoreSetting.CalcToInt(baseGold * GetBattleIncreaseGold());
		}

		public static int GetBattleExp(int baseExp)
		{
			return GameScoreSetting.CalcToInt(baseExp * GetBattleIncreaseExp());
		}

		/// <summary>
		/// Each bonus is added as its excess over 1, so bonuses stack additively. For example, unit
		/// ratios of 1.2 and 1.1 give 1 + 0.2 + 0.1 = 1.3.
		/// </summary>
		public static float GetBattleIncreaseGold()
		{
			var result = 1.0f;

			CharacterCtrl unit;
			foreach (var item in BattleParty.Instance.Units)
			{
				unit = item;
				result += PassiveSkillUtility.GetIncreaseGoldPassiveSkillRatioAmount(unit.Status, unit.EnemyProperty) - 1f;
			}

			CharacterStatus status;
			foreach (var item in BattleParty.Instance.SupportUnits)
			{
				status = item;
				// Support units have no enemy property, so null is passed for it.
				result += PassiveSkillUtility.GetIncreaseGoldPassiveSkillRatioAmount(status, null) - 1f;
			}

			// The assistant unit counts only in single battles, and only if it and its status
			// exist.
			if (BattleOptionSetting.Instance.BattleType == BattleData.BattleType.SINGLE)
			{
				var supporter = SingleBattleParty.Instance.AssistantUnit;
				if ((supporter != null) && (supporter.Status != null))
				{
					result += (PassiveSkillUtility.GetIncreaseGoldPassiveSkillRatioAmount(supporter.Status, supporter.EnemyProperty) - 1f);
				}
			}

			// プレミアム週
			result += BattleParty.Instance.Status.PremiumGoldRate;

			return result;
		}

		/// <summary>
		/// Follows the same additive scheme as GetBattleIncreaseGold, but uses the experience
		/// ratios and the premium experience rate.
		/// </summary>
		public static float GetBattleIncreaseExp()
		{
			var result = 1.0f;

			CharacterCtrl unit;
			foreach (var item in BattleParty.Instance.Units)
			{
				unit = item;
				result += PassiveSkillUtility.GetIncreaseExpPassiveSkillRatioAmount(unit.Status, unit.EnemyProperty) - 1f;
			}

			CharacterStatus status;
			foreach (var item in BattleParty.Instance.SupportUnits)
			{
				status = item;
				result += PassiveSkillUtility.GetIncreaseExpPassiveSkillRatioAmount(status, null) - 1f;
			}

			if (BattleOptionSetting.Instance.BattleType == BattleData.BattleType.SINGLE)
			{
				var supporter = SingleBattleParty.Instance.AssistantUnit;
				if ((supporter != null) && (supporter.Status != null))
				{
					result += (PassiveSkillUtility.GetIncreaseExpPassiveSkillRatioAmount(supporter.Status, supporter.EnemyProperty) - 1f);
				}
			}

			// プレミアム週
			result += BattleParty.Instance.Status.PremiumExpRate;

			return result;
		}

		public static List<T> GetSingleBattlePartyExpList<T>(int baseExp) where T : BattleBaseEndBattleParty, new()
		{
			var list = new List<T>();
			var forms = BattleParty.Instance.User.CharacterFormList;
			// The scaled experience is computed once, so every form gets the same Exp alongside
			// the unscaled BaseExp.
			var exp = GetBattleExp(baseExp);

			Model.User.CharacterForm form;
			foreach (var item in forms) 
			{
				form = item;
                var battleEndExp = new T();
                battleEndExp.UserCharacterFormId = form.Id;
                battleEndExp.BaseExp = baseExp;
                battleEndExp.Exp = exp;
				list.Add(battleEndExp);
			}

			return list;
		}

		public static string GetRequestLogDrop(List<DropDischarge> items)
		{
			string result = string.Empty;
			return result;
		}

		/// <summary>
		/// Each dropped item becomes its own entry with count "1" and its group number as a string.
		/// Repeated group numbers are not merged.
		/// </summary>
		public static List<DropDischarge> GetSingleBattleDropItemList(BattleDroppedItemCollection dropppedItem)
		{
			List<DropDischarge> dropList = new List<DropDischarge>();

			BattleDataEnemyDrop drop;
			foreach(var item in dropppedItem.Items)
			{
				drop = item;
				DropDischarge dropDischarge = new DropDischarge();
				dropDischarge.DropDischargeGroupNo = drop.DropDischargeGroupNo.ToString();
				dropDischarge.Count = "1";
				dropList.Add(dropDischarge);
			}
			return dropList;
		}
    }
}
