using Model.Master;

namespace Next
{
	/// <summary>The skill item's master-based filling: a character skill or an equipment option.</summary>
	public partial class UISkillInformationItem
	{
		/// <summary>The detail button shows only for a skill with a master to describe.</summary>
		private bool isDispDetail()
		{
			return onClick != null;
		}

		/// <summary>
		/// Shows a character's skill: the special skill when it has one, else the skill; the level
		/// is the user's. With no skill the item shows "none".
		/// </summary>
		public void SetInfo(ParsedCharacterSkill characterSkillMaster, ParsedSkill skillMaster, ParsedSkill specialSkillMaster, ParsedCharacterForm characterForm, Model.User.Skill userSkill, bool bChange, long MaxLevel)
		{
			this.characterSkillMaster = characterSkillMaster;
			this.skillMaster = skillMaster;
			this.specialSkillMaster = specialSkillMaster;
			this.equipmentOptionMaster = null;
			ShowSkill(skillMaster, specialSkillMaster, userSkill != null ? userSkill.Level : 0, bChange, OpenCharacterSkillDetail);
		}

		/// <summary>Shows an equipment option's skill at the given level.</summary>
		public void SetInfo(ParsedEquipmentOption equipmentOptionMaster, ParsedSkill skillMaster, ParsedSkill specialSkillMaster, long level)
		{
			this.characterSkillMaster = null;
			this.skillMaster = skillMaster;
			this.specialSkillMaster = specialSkillMaster;
			this.equipmentOptionMaster = equipmentOptionMaster;
			ShowSkill(skillMaster, specialSkillMaster, level, false, OpenEquipmentOptionDetail);
		}

		private void ShowSkill(ParsedSkill skillMaster, ParsedSkill specialSkillMaster, long level, bool bChange, System.Action onClickDetail)
		{
			var shown = specialSkillMaster ?? skillMaster;
			onClick = shown != null ? onClickDetail : null;
			if (shown == null)
			{
				ResetInformation();
				return;
			}
			SetInfo(shown.Name, shown.Caption, level, bChange);
		}
	}
}
