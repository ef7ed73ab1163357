/*
 * Shows a confirmation popup for equipping one item: the item's own HP, ATK and DEF, plus the
 * unit's total stats before and after the swap. Open stores the manager, gives it to the
 * thumbnail, fills every label through setData and then shows the popup. setData builds two unit
 * infos from the five items currently worn, with the candidate put into the chosen slot for the
 * second one. Yes sends the selection request through the manager and closes; No, close and Escape
 * only close.
 */
using UnityEngine;

namespace Next
{
    public class ConfirmExchangingEquipment : UIPopupBase
    {
		[SerializeField]
        private ThumbnailItemCtrl         thumb;
		[SerializeField]
        private UILabel[]                 Param;
		[SerializeField]
        private UILabel[]                 BeforeSumParam;
		[SerializeField]
        private UILabel[]                 AfterSumParam;
		[SerializeField]
        private UILabel[]                 DiffSumParam;
		[SerializeField]
        private UILabel[]                 SignSumParam;
		[SerializeField]
        private ArmedAbilityItemDrawer    aaiDrawer;
 
        /// <summary>
        /// Set only by Open. setData and onYesTap both use it, so Open must run before either of
        /// them.
        /// </summary>
        private EquipmentSelectManager    mgr;
        /// <summary>
        /// The candidate item stored by setData; onYesTap sends its UserId.
        /// </summary>
        private OrganizeManager.EquipInfo equipInfo;

        private void Update()
        {
            if( Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor) 
            {
                if(Input.GetKey( KeyCode.Escape ))
                {
                    OnPushClose();
                    return;
                }
            }
        }

        public void Open(EquipmentSelectManager m, OrganizeManager.EquipInfo equip, OrganizeManager.eEquips curPos, OrganizeManager.eEquipStatus es)
        {
            mgr = m;
            // The thumbnail gets the manager before setData calls thumb.setInfo.
            thumb.setManager(m);
            setData(equip, curPos, es);
            PopupOpen();
        }

        public void OnPushClose()
        {
            PopupClose();
        }

        public void setData( OrganizeManager.EquipInfo equip, OrganizeManager.eEquips curPos, OrganizeManager.eEquipStatus es )
        {
            equipInfo = equip;
            // The slot order here must match the integer values of eEquips, because
            // equips[(int)curPos] below treats curPos as an index from 0 to 4.
            OrganizeManager.EquipInfo[] equips = new OrganizeManager.EquipInfo[5]
            {
                OrganizeDataHolder.unitInfo.getEquipInfo( OrganizeManager.eEquips.Weapon ),
                OrganizeDataHolder.unitInfo.getEquipInfo( OrganizeManager.eEquips.HeadArmour ),
                OrganizeDataHolder.unitInfo.getEquipInfo( OrganizeManager.eEquips.TopArmour ),
                OrganizeDataHolder.unitInfo.getEquipInfo( OrganizeManager.eEquips.BottomArmour ),
                OrganizeDataHolder.unitInfo.getEquipInfo( OrganizeManager.eEquips.BackArmour )
            };

            thumb.setInfo(equip, OrganizeDataHolder.unitInfo);
            thumb.setCollider( false ); // BoxColliderを外す
            thumb.setText( equip.getStatus( es ) );
            Param[0].text = equip.Hp.ToString();
            Param[1].text = equip.Atk.ToString();
            Param[2].text = equip.Def.ToString();

            // unit1 is given the set that is worn now. unit2 is given the same set with slot
            // curPos replaced by the candidate; for example, curPos Weapon replaces index 0.
            OrganizeManager.UnitInfo unit1 = mgr.CreateUnitInfo( OrganizeDataHolder.unitInfo.UserId );
            unit1.setEquipInfo( equips );
            OrganizeManager.UnitInfo unit2 = mgr.CreateUnitInfo( OrganizeDataHolder.unitInfo.UserId );
            equips[ (int)curPos ] = equip;
            unit2.setEquipInfo( equips );
            BeforeSumParam[0].text = unit1.GrossHp.ToString();
            BeforeSumParam[1].text = unit1.GrossAtk.ToString();
            BeforeSumParam[2].text = unit1.GrossDef.ToString();
            AfterSumParam[0].text = unit2.GrossHp.ToString();
            AfterSumParam[1].text = unit2.GrossAtk.ToString();
            AfterSumParam[2].text = unit2.GrossDef.ToString();
            // Each sign and difference is computed from the before value (unit1) and the after
            // value (unit2) of the same stat.
            SignSumParam[0].text = OrganizeDataHolder.DifferenceParamSign( unit1.GrossHp, unit2.GrossHp );
            SignSumParam[1].text = OrganizeDataHolder.DifferenceParamSign( unit1.GrossAtk, unit2.GrossAtk );
            SignSumParam[2].text = OrganizeDataHolder.DifferenceParamSign( unit1.GrossDef, unit2.GrossDef );
            DiffSumParam[0].text = OrganizeDataHolder.DifferenceParamText( unit1.GrossHp, unit2.GrossHp );
            DiffSumParam[1].text = OrganizeDataHolder.DifferenceParamText( unit1.GrossAtk, unit2.GrossAtk );
            DiffSumParam[2].text = OrganizeDataHolder.DifferenceParamText( unit1.GrossDef, unit2.GrossDef );


            // スキルレベル.
            string str = Localization.Get( "Label_None" );
            // A nonzero SpecialSkillId shows the special skill's name instead of the normal one.
            // The name and level are built only when masterSkill.Id is nonzero; otherwise the
            // localized "Label_None" text stays.
            bool isSpSkill = equipInfo.SpecialSkillId != 0;
            if( equipInfo.masterSkill.Id != 0 )
            {
                str = isSpSkill ? 
                    equipInfo.masterSpSkill.Name : equipInfo.masterSkill.Name;
                str += " " + Localization.Get( "Label_Org_LevelEN" ) + 
                    equipInfo.user.OptionLevel;
            }

            // Stays empty unless the item has a special skill. In that case it holds the remaining
            // time that mgr.makeUntilDate builds from masterOption.
            string time = string.Empty;
            if( isSpSkill )
                // スペシャルスキルの有効残り時間.
                time = mgr.makeUntilDate( equipInfo.masterOption );

            // 装備スキル欄.
                aaiDrawer.setData( isSpSkill, curPos, str, string.Empty, time );
        }

        /// <summary>
        /// Sends the candidate's UserId as a string, then closes the popup straight away.
        /// </summary>
        public void onYesTap()
        {
            mgr.doRequestSelectEquipment(equipInfo.UserId.ToString());
            OnPushClose();
        }
        public void onNoTap()
        {
            OnPushClose();
        }
    }	
}
