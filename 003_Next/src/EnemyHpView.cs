/*
 * Shows the selected enemy's HP in the HP gauge, skipping the base update entirely while no enemy
 * is selected.
 */
using UnityEngine;

namespace Next
{
    public class EnemyHpView : UiHpGauge
    {
        protected override void Update()
        {
            if (BattleViewData.Instance.SelectedEnemyStatus == null)
            {
                return;
            }

            base.Update();      
        }

        protected override void UpdateHp()
        {
            hp = BattleViewData.Instance.SelectedEnemyStatus.HP;
        }
    }
}
