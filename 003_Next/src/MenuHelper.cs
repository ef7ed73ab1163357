using System;
using Model.Master;

namespace Next
{
	/// <summary>
	/// Texts and sprite names the menu screens show for master data: names, counts, time limits,
	/// categories. Texts come from Localization; an id or enum value picks the key.
	/// </summary>
	public static class MenuHelper
	{
		public static string GetRarityName(long rarity)
		{
			// Constant.Rarity names: N, NPlus, R... show as N, N+, R...
			return Enum.IsDefined(typeof(Constant.Rarity), (int)rarity) ? ((Constant.Rarity)rarity).ToString().Replace("Plus", "+") : rarity.ToString();
		}

		public static string GetSkillName(ParsedSkill skill)
		{
			return skill == null ? string.Empty : skill.Name;
		}

		public static string GetSkillName(ParsedSkill skill, long level)
		{
			return skill == null ? string.Empty : Localization.Format("Label_Skill_NameLevel", skill.Name, level);
		}

		/// <summary>A leader skill has no level; others show the user's skill level (1 without one).</summary>
		public static string GetSkillName(ParsedCharacterForm form, ParsedSkill skill, Model.User.Skill userSkill, bool isLeader)
		{
			return isLeader ? GetSkillName(skill) : GetSkillName(skill, userSkill == null ? 1L : userSkill.Level);
		}

		public static string GetSkillCaption(ParsedSkill skill)
		{
			return skill == null ? string.Empty : skill.Caption;
		}

		public static string GetSkillCategoryName(Constant.SkillCategory category)
		{
			return Localization.Get("Label_SkillCategory_" + category);
		}

		public static string GetSpriteNameSkillCategory(Constant.SkillCategory category)
		{
			return "Icon_SkillCategory_" + category;
		}

		public static string GetEquipmentCategoryName(Constant.EquipmentCategory category)
		{
			return Localization.Get("Label_EquipmentCategory_" + category);
		}

		/// <summary>The name of what an object type gives (Constant.ObjectType).</summary>
		public static string GetItemName(long type)
		{
			return Localization.Get("Label_ObjectType_" + (Constant.ObjectType)type);
		}

		public static string GetItemCountText(string name, long type, long count)
		{
			return Localization.Format("Label_ItemCount", name, count);
		}

		public static string GetRewardItemText(string name, long type, long count)
		{
			return GetItemCountText(name, type, count);
		}

		public static string GetFractionText(long value, long max)
		{
			return Localization.Format("Label_Fraction", value, max);
		}

		public static string GetStaminaFormat()
		{
			return Localization.Get("Label_Fraction");
		}

		public static string GetEventTimeLimit(DateTime endDate)
		{
			return GetEventTimeLimit(endDate, "Label_Event_TimeLimit", "Label_Event_Finished");
		}

		/// <summary>
		/// The time left until endDate (server time) in the largest whole unit, put into formatKey;
		/// finishedKey once it has passed.
		/// </summary>
		public static string GetEventTimeLimit(DateTime endDate, string formatKey, string finishedKey)
		{
			var rest = endDate - UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if (rest <= TimeSpan.Zero)
			{
				return Localization.Get(finishedKey);
			}
			string restText = rest.Days > 0 ? Localization.Format("Label_Time_Days", rest.Days)
				: rest.Hours > 0 ? Localization.Format("Label_Time_Hours", rest.Hours)
				: Localization.Format("Label_Time_Minutes", Math.Max(1, rest.Minutes));
			return Localization.Format(formatKey, restText);
		}

		public static string GetLimitExemptionTimeString(ParsedQuestExemption exemption)
		{
			return GetEventTimeLimit(ModelsUtil.ModelsHelper.ToDateTime(exemption.EndDate));
		}

		/// <summary>A replay length in seconds as minutes and seconds, e.g. 83 as 01:23.</summary>
		public static string GetReplayTimeFormatText(long replayTime)
		{
			return string.Format("{0:D2}:{1:D2}", replayTime / 60, replayTime % 60);
		}

		/// <summary>The rank category's name, with its "rank" suffix when withRank.</summary>
		public static string GetRankingRankCategoryName(long rankCategory, bool withRank)
		{
			var name = Localization.Get("Label_Quest_Ranking_Category_" + rankCategory);
			return withRank ? Localization.Format("Label_Quest_Ranking_CategoryRank", name) : name;
		}

		public static string GetQuestCategoryName(long category)
		{
			return Localization.Get("Label_Quest_Category_" + category);
		}

		public static string GetBoostEffectMessage(QuestBoost.BoostType boostType)
		{
			return Localization.Get("Label_Quest_Boost_" + boostType);
		}

		/// <summary>
		/// A hearty ability level no higher than the rarity allows (constant HEARTY_MAX_LEVEL_ and
		/// the rarity name, e.g. HEARTY_MAX_LEVEL_SR); unclamped where no such constant is set.
		/// </summary>
		public static long ClampHeartyLevel(Constant.Rarity rarity, long level)
		{
			var max = Tables.ConstantProperty.Instance.OptionallyGetInt64("HEARTY_MAX_LEVEL_" + rarity);
			return max == null ? level : Math.Min(level, max.Value);
		}

		public static string GetSortTypeText(GridBase.SortType type)
		{
			return Localization.Get("Label_Sort_Type_" + type);
		}

		public static string GetSortOrderTypeText(GridBase.OrderType type)
		{
			return Localization.Get("Label_Sort_Order_" + type);
		}

		public static string GetSortFilterText(GridBase.FilterType type)
		{
			return Localization.Get("Label_Sort_Filter_" + type);
		}

		public static string GetSortFilterSprName(GridBase.FilterType type)
		{
			return "Icon_Filter_" + type;
		}
	}
}
