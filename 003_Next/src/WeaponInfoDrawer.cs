/*
 * Shows one equipment slot on UI widgets: its name, a power or defense value, and its level
 * against its maximum. Awake finds the OrganizeManager on the object named "Manager". Start sets
 * the caption and the slot icon from the serialized slot position. setEquipInfo stores the
 * equipment and redraws the labels.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    public class WeaponInfoDrawer : MonoBehaviour
    {
        [SerializeField] private OrganizeManager.eEquips EquipPos;
        [SerializeField] private UISprite sprEquipType;
        [SerializeField] private UILabel lblName;
        [SerializeField] private UILabel fixedlblCaption;
        [SerializeField] private UILabel lblValue;
        [SerializeField] private UILabel lblLevel;

        OrganizeManager.EquipInfo equip = null;
        OrganizeManager mgr;

        void Awake()
        {
            mgr = GameObject.Find("Manager").GetComponent<OrganizeManager>();
        }

        IEnumerator Start()
        {
            if(mgr.bReady == false)yield return null;

            if(EquipPos == OrganizeManager.eEquips.Weapon) {
                fixedlblCaption.text = Localization.Get("Label_SortType_Power");
            }
            else {
                fixedlblCaption.text = Localization.Get("Label_SortType_Defense");
            }

            string eqIconName = string.Empty;
            if(EquipPos == OrganizeManager.eEquips.Weapon) {
                // The weapon icon suffix is the unit's weapon type padded to two digits, so type 3
                // gives "03".
                eqIconName = "A_UI_Cmn_Icon_Job_" + OrganizeDataHolder.unitInfo.WeaponType.ToString("D2");
            }
            else {
                // Non-weapon slots use the slot enum's integer value, padded the same way.
                eqIconName = "A_UI_Cmn_Icon_Equip_" + ((int)EquipPos).ToString("D2");
            }
            sprEquipType.spriteName = eqIconName;
        }

        public void setEquipInfo(OrganizeManager.EquipInfo eq)
        {
            equip = eq;
            drawInfo();
        }

        void drawInfo()
        {
            // An empty slot (null, or MasterId 0) clears the name and level and shows a value of
            // "0".
            if(equip == null || equip.MasterId == 0) {
                lblName.text = string.Empty;
                lblValue.text = "0";
                lblLevel.text = string.Empty;
                return;
            }

            lblName.text = equip.master.Name;
            // Category 1 shows Atk and any other category shows Def. The caption above is chosen
            // by slot position, not by category.
            if(equip.Category == 1) {
                lblValue.text = equip.Atk.ToString();
            }
            else {
                lblValue.text = equip.Def.ToString();
            }

            string tmpMsg = Localization.Get("Label_Org_LevelAndMax");
            // The localized template receives the user's level, then the master's maximum level,
            // as format arguments.
            lblLevel.text = string.Format(tmpMsg, equip.user.Level, equip.master.MaxLevel);
        }
    }
}
