/*
 * Keeps the battle's selected enemy, mirrors it into BattleViewData, and records the choice in
 * arena battles.
 */
using static Constant;
using UnityEngine;

namespace Next
{
	public class EnemyStatusSelector : MonoBehaviour
	{
		private CharacterCtrl targetEnemyCtrl;

		[SerializeField]
		private bool isPlayerSide = true;

		public CharacterCtrl TargetEnemyCtrl
		{
			get
			{
				return targetEnemyCtrl;
			}
		}

        public void Select(CharacterCtrl target)
        {
            // A dying target counts as no selection. The cast uses Unity's object check, so a
            // destroyed target skips the dying test.
            if ((bool)target && target.Status.IsDying)
            {
                target = null;
            }
            targetEnemyCtrl = target;
            SetViewData(target);
            if (BattleOptionSetting.Instance.BattleType != BattleType.Arena)
            {
                return;
            }
            BattleRecorder.TargetRecordHelper(target, isPlayerSide);
        }

        private void SetViewData(CharacterCtrl target)
        {
            if (target == null)
            {
                BattleViewData.Instance.SelectedEnemyStatus = null;
                BattleViewData.Instance.SelectedEnemyTransform = null;
            }
            else if (!target.Status.IsPlayerSide)
            {
                BattleViewData.Instance.SelectedEnemyStatus = target.Status;
                BattleViewData.Instance.SelectedEnemyTransform = target.transform;
            }
        }
	}
}
