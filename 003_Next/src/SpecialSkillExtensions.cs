using System;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// What the screens read of a character skill's or an equipment option's special skill: its
	/// badge has a UV (the whole badge) while the special skill is set and now within its period,
	/// else none.
	/// </summary>
	public static class SpecialSkillExtensions
	{
		extension(ParsedCharacterSkill skill)
		{
			public Rect? badgeUV => BadgeUV(skill.SpecialSkillId, skill.SpecialStartDate, skill.SpecialEndDate);
		}

		extension(ParsedEquipmentOption option)
		{
			public Rect? passiveSkillBadgeUV => BadgeUV(option.SpecialSkillId, option.SpecialStartDate, option.SpecialEndDate);
		}

		static Rect? BadgeUV(long specialSkillId, string start, string end)
		{
			return IsInPeriod(specialSkillId, start, end) ? new Rect(0f, 0f, 1f, 1f) : null;
		}

		/// <summary>The special skill is set and now (the server's time, else the device's) is within its period.</summary>
		public static bool IsInPeriod(long specialSkillId, string start, string end)
		{
			if (specialSkillId <= 0) return false;
			DateTime now = UniqueComponent<gv>.Instance != null && UniqueComponent<gv>.Instance.Now != null ? UniqueComponent<gv>.Instance.Now.DateTimeNow : DateTime.Now;
			DateTime date;
			if (!string.IsNullOrEmpty(start) && DateTime.TryParse(start, out date) && now < date) return false;
			if (!string.IsNullOrEmpty(end) && DateTime.TryParse(end, out date) && date < now) return false;
			return true;
		}
	}
}
