/*
 * Shows the name and level of the enemy currently selected in BattleViewData. On each frame,
 * UpdateView shows or hides the root object depending on whether a selection exists, and
 * UpdateName then rewrites both labels from that selection.
 */
using UnityEngine;

namespace Next
{
	public class UiEnemyStatus : MonoBehaviour
    {
		[SerializeField]
		private GameObject RefRootObj;
		[SerializeField]
		private UILabel RefCharaName;
		[SerializeField]
		private UILabel RefCharaLevel;

        protected void Update()
        {
            UpdateView();
            UpdateName();
        }

        private void UpdateView()
        {
            if (BattleViewData.Instance.SelectedEnemyStatus == null)
            {
                // The active state is checked before SetActive so the object is not toggled on
                // every frame.
                if (RefRootObj.activeSelf)
                {
                    RefRootObj.SetActive(false);
                }
                return;
            }

            if (!RefRootObj.activeSelf)
            {
                RefRootObj.SetActive(true);
            }
        }

        private void UpdateName()
        {
            CharacterStatus status = BattleViewData.ToReadInstance.SelectedEnemyStatus;
            if (status == null)
            {
                // With no selection the labels keep their last text, and UpdateView has already
                // hidden the root.
                return;
            }
            RefCharaName.text = status.Name;
            // Both labels are rewritten on every frame. A level of 12 shows as "Lv.12".
            RefCharaLevel.text = string.Format("Lv.{0}", status.Level);
        }

        private void UpdatePosition()
        {
            CharacterCtrl targetCharactor = BattleUtility.Instance.EnemySelector.TargetCharacter;
            if (targetCharactor == null)
            {
                return;
            }

            Vector3 pos = targetCharactor.transform.position;
            bool isView = pos.z > BattleUtility.Instance.Battle3DMainCamera.transform.position.z;
            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain) { isView = false; }     //演出中は非表示

            if (RefRootObj.activeSelf != isView)
            {
                RefRootObj.SetActive(isView);
            }
            transform.localPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, pos);
        }
	}
}
