using System.Collections.Generic;
using Model.Master;

namespace Next
{
	/// <summary>The summary's special skill period.</summary>
	public partial class SkillSummaryWindow
	{
		/// <summary>
		/// Shows until when the unit's special skill can be opened (the end date of its skill row
		/// that has a special skill); hidden when there is none.
		/// </summary>
		private void InitializeSpecialSkillPerid(List<ParsedCharacterSkill> SkillList)
		{
			var special = SkillList.Find(skill => skill.SpecialSkillId != 0 && !string.IsNullOrEmpty(skill.SpecialEndDate));
			RefSpecialSkillPeriod.gameObject.SetActive(special != null);
			if (special != null)
			{
				RefSpecialSkillPeriod.text = Localization.Format(keyFormatSpecialSkillPeriod, ConvertFormatedDateTime(special.SpecialEndDate));
			}
		}
	}
}
