using Model.Master;
using UnityEngine;

namespace Next
{
	public partial class UISpecialSkillBatch
	{
		/// <summary>Shows the badge for a character skill whose special skill has a badge now.</summary>
		public void SetData(ParsedCharacterSkill characterSkillMaster)
		{
			ShowBadge(characterSkillMaster != null && characterSkillMaster.badgeUV != null, false);
		}

		/// <summary>Shows the badge, placed for the equipment screens, for an option whose special skill has a badge now.</summary>
		public void SetData(ParsedEquipmentOption equipmentOptionMaster)
		{
			ShowBadge(equipmentOptionMaster != null && equipmentOptionMaster.passiveSkillBadgeUV != null, true);
		}

		public void SetActive(bool active)
		{
			if (batchSprite != null) batchSprite.gameObject.SetActive(active);
		}

		private void ShowBadge(bool show, bool atEquip)
		{
			if (!show)
			{
				SetActive(false);
				return;
			}
			float scale = setupBadgeProperty();
			if (atEquip && batchSprite != null)
			{
				batchSprite.transform.localPosition = new Vector3(baseBadgeOffsetXAtEquip * scale, baseBadgeOffsetYAtEquip * scale, 0f);
			}
			SetActive(true);
		}
	}
}
