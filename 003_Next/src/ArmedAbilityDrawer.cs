/*
 * Shows the ability of one equipment slot. It reads whether the manager reports a special effect
 * for the equip, toggles the special sprite, and picks a slot icon. It then writes the skill name,
 * with a level suffix, from either the special or the normal skill master. setManager must be
 * called before setEquipInfo, because setEquipInfo draws at once and drawInfo uses the manager.
 */
namespace Next
{
	using UnityEngine;

	public class ArmedAbilityDrawer : MonoBehaviour
	{
		/// <summary>
		/// Slot shown by this drawer; value 0 selects the weapon-type icon, any other value its own
		/// numbered icon.
		/// </summary>
		[SerializeField] OrganizeManager.eEquips	equPos;
		[SerializeField] UISprite					sprSpEffect;
		[SerializeField] UISprite					sprEquipType;
		[SerializeField] UILabel					lblName;

		OrganizeManager.EquipInfo					equip;
		OrganizeManager								manager;

		/*!------------------------------------------------------------------------
		    Manager の設定
		--------------------------------------------------------------------------*/
		public void setManager( OrganizeManager mgr )
		{
			manager = mgr;
		}
		/*!------------------------------------------------------------------------
		    装備している情報を設定する
		--------------------------------------------------------------------------*/
		public void setEquipInfo( OrganizeManager.EquipInfo eq )
		{
			equip = eq;
			// Drawing happens here, so the manager set by setManager must already be present.
			drawInfo();
		}
		/*!------------------------------------------------------------------------
		    描画を開始
		--------------------------------------------------------------------------*/
		void drawInfo()
		{
			bool bSpEfect = false;
			// A nonzero special effect ID switches both the sprite and the name source to the
			// special skill.
			if ( manager.getInSpecialEffectID(equip) != 0L ) {
				bSpEfect = true;
			}

			sprSpEffect.gameObject.SetActive(bSpEfect);

			string spArmourType = string.Empty;
			if ( (int)equPos == 0 ) {
				// D2 pads to two digits, so WeaponType 3 gives "A_UI_Cmn_Icon_Job_03".
				spArmourType = "A_UI_Cmn_Icon_Job_" + OrganizeDataHolder.unitInfo.WeaponType.ToString("D2");
			}
			else {
				spArmourType = "A_UI_Cmn_Icon_Equip_" + ((int)equPos).ToString("D2");
			}

			if ( string.IsNullOrEmpty(spArmourType) ) {
				sprEquipType.gameObject.SetActive( false );
			}
			else {
				sprEquipType.spriteName = spArmourType;
			}

			// Called before masterSkill and masterSpSkill are read below.
			manager.setupSkillMaster( equip );

			long lvl = equip.user.OptionLevel;
			if ( bSpEfect ) {
				// A missing master returns early and leaves lblName with whatever text it had
				// before.
				if ( equip.masterSpSkill == null ) {
					return;
				}

				lblName.text = MenuHelper.GetSkillName( equip.masterSpSkill );
				// The level suffix is added only for a nonzero Id; with level 5 the label becomes
				// the name, a space, the localized level label and "5".
				if ( equip.masterSpSkill != null && equip.masterSpSkill.Id != 0L ) {
					lblName.text += ( " " + Localization.Get("Label_Org_LevelEN") + lvl );
				}
			}
			else {
				if ( equip.masterSkill == null ) {
					return;
				}

				lblName.text = MenuHelper.GetSkillName( equip.masterSkill );
				if ( equip.masterSkill != null && equip.masterSkill.Id != 0L ) {
					lblName.text += ( " " + Localization.Get("Label_Org_LevelEN") + lvl );
				}
			}
		}
	}
}
