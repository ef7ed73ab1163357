/*
 * Shows a party's total HP, attack and defence, where each main member's equipped stats are raised
 * by a share of every support member's stats. Awake fills the fixed headings from localization.
 * setInfo does the summing and needs mgr, which is either serialized or passed in through
 * setManagaer.
 */
using UnityEngine;
using static Model.User;

namespace Next
{
    public class SumParamCtrl : MonoBehaviour
    {
        [SerializeField]
        private OrganizeManager mgr;

        [SerializeField]
        private UILabel fixlblHP;

        [SerializeField]
        private UILabel lblHP;

        [SerializeField]
        private UILabel fixlblATK;

        [SerializeField]
        private UILabel lblATK;

        [SerializeField]
        private UILabel fixlblDEF;

        [SerializeField]
        private UILabel lblDEF;

        [SerializeField]
        private UILabel lblSumPower;

        private void Awake()
        {
            lblSumPower.text = Localization.Get("Label_Org_SumPower");
            fixlblHP.text = Localization.Get("Label_Org_Sort_Hp");
            fixlblATK.text = Localization.Get("Label_Org_Sort_Atk");
            fixlblDEF.text = Localization.Get("Label_Org_Sort_Def");
        }

        public void setInfo(Party up)
        {
            long resHP = 0;
            long resATK = 0;
            long resDEF = 0;

            // Positions 5 to 8 are support slots, stored at indices 0 to 3; a later entry with the
            // same position overwrites an earlier one. They are collected first because every main
            // member's total needs them.
            var support = new OrganizeManager.UnitInfo[4];
            foreach (var uc in up.CharacterList)
            {
                if (uc.userCharacterFormId != 0 && 4 < uc.position && uc.position < 9)
                {
                    support[uc.position - 5] = mgr.getUnitInfo(uc.userCharacterFormId);
                    support[uc.position - 5] = mgr.setEquipmentToUnit(support[uc.position - 5]);
                }
            }

            foreach (var uc in up.CharacterList)
            {
                // Positions below 5 are main members, and a form id of 0 marks an empty slot.
                if (uc.userCharacterFormId != 0 && uc.position < 5)
                {
                    var ui = mgr.getUnitInfo(uc.userCharacterFormId);
                    ui = mgr.setEquipmentToUnit(ui);
                    long hp = ui.getParamWithEquipment(OrganizeManager.eCharaStatus.HP);
                    long atk = ui.getParamWithEquipment(OrganizeManager.eCharaStatus.Atk);
                    long def = ui.getParamWithEquipment(OrganizeManager.eCharaStatus.Def);
                    foreach (var u in support)
                    {
                        if (u != null && u.UserId != 0)
                        {
                            // Each support bonus is truncated to a whole number per stat. With a
                            // rate of 0.1, a support with 1234 HP adds 123 to each main member, so
                            // three main members gain 369 in total from it.
                            float rate = u.getParamWithEquipment(OrganizeManager.eCharaStatus.HP) * mgr.SupportMemberParameterRate;
                            hp += (long)rate;
                            rate = u.getParamWithEquipment(OrganizeManager.eCharaStatus.Atk) * mgr.SupportMemberParameterRate;
                            atk += (long)rate;
                            rate = u.getParamWithEquipment(OrganizeManager.eCharaStatus.Def) * mgr.SupportMemberParameterRate;
                            def += (long)rate;
                        }
                    }

                    resDEF += def;
                    resATK += atk;
                    resHP += hp;
                }
            }

            lblHP.text = resHP.ToString();
            lblATK.text = resATK.ToString();
            lblDEF.text = resDEF.ToString();
        }

        public void setManagaer(OrganizeManager m)
        {
            mgr = m;
        }
    }
}
