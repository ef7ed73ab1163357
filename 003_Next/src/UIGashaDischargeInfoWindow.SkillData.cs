using System.Collections.Generic;
using Model.Master;
using Next.Gasha.Data;

namespace Next
{
	public partial class UIGashaDischargeInfoWindow
	{
		/// <summary>The skills of a form, one SkillData a character skill row, with their master skills.</summary>
		private void initializeSkillDatas(List<ParsedCharacterSkill> list, ParsedCharacterForm form)
		{
			skillDataList.Clear();
			if (list == null)
			{
				return;
			}
			foreach (var characterSkill in list)
			{
				ParsedSkill skill = null;
				ParsedSkill specialSkill = null;
				Masters.Instance.Skills.TryGetValue(characterSkill.SkillId, out skill);
				Masters.Instance.Skills.TryGetValue(characterSkill.SpecialSkillId, out specialSkill);
				skillDataList.Add(new SkillData(form, characterSkill, skill, specialSkill, null,
					IsSpecialSkillActive(specialSkill, characterSkill.PermanentSpecialSkillFlg, characterSkill.SpecialStartDate, characterSkill.SpecialEndDate)));
			}
		}

		/// <summary>The skill of an equipment option; none for no option or an option without a skill.</summary>
		private void initializeSkillDatas(ParsedEquipmentOption option)
		{
			skillDataList.Clear();
			ParsedSkill skill;
			if (option == null || !Masters.Instance.Skills.TryGetValue(option.SkillId, out skill))
			{
				return;
			}
			ParsedSkill specialSkill = null;
			Masters.Instance.Skills.TryGetValue(option.SpecialSkillId, out specialSkill);
			skillDataList.Add(new SkillData(option, skill, specialSkill,
				IsSpecialSkillActive(specialSkill, option.PermanentSpecialSkillFlg, option.SpecialStartDate, option.SpecialEndDate)));
		}

		/// <summary>The form's skill of a category: its leader skill for Leader, else by the skill's category.</summary>
		private SkillData getSkillData(Constant.SkillCategory category)
		{
			return skillDataList.Find(x => x.Skill != null && (x.CharacterSkillData.LeaderSkillFlg == 1 ? Constant.SkillCategory.Leader : (Constant.SkillCategory)x.Skill.Category) == category);
		}

		/// <summary>A special skill counts while it lasts: always when permanent, else from its start to its end (server time).</summary>
		private static bool IsSpecialSkillActive(ParsedSkill specialSkill, long permanentFlg, string startDate, string endDate)
		{
			if (specialSkill == null)
			{
				return false;
			}
			if (permanentFlg == 1)
			{
				return true;
			}
			var now = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			return Utils.Methods.ParseToDateTime(startDate) <= now && now < Utils.Methods.ParseToDateTime(endDate);
		}
	}
}
