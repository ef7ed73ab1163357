/*
 * Keeps a marker over the assistant unit on screen during single battles. Start registers this
 * component as an AssistantEntry listener, and the entry and leave notifications show or hide the
 * marker object. Each frame Update moves the marker to the unit's projected screen position while
 * LeaveTime is positive. ViewCheck then sets the panel's alpha to 0 or 1 according to the
 * tutorial, phase and rengeki state.
 */
using UnityEngine;
using Next.Tutorial;

namespace Next
{
    /// <summary>
    /// 副官クエストが出現したキャラのマーカー更新.
    /// </summary>
    public class UiAssistantMarker : MonoBehaviour, BattleAssistantEntry.IEventListener
    {
        /// <summary> 副官配置マーカー. </summary>
        [SerializeField]
        private Transform markerTransform;
        [SerializeField]
        private UIPanel panel;

        #region MonoBehaviourによる更新

        /// <summary>
        /// 初期化.
        /// </summary>
        private void Start()
        {
            // In other battle types the marker never registers, and Update also returns early, so
            // it keeps its initial state.
            if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Single)
            {
                return;
            }

            SingleBattleParty.Instance.AssistantEntry.AddListener(this);
        }

        /// <summary>
        /// 毎フレーム更新.
        /// </summary>
        private void Update()
        {
            if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Single)
            {
                return;
            }

            // マーカー座標更新.
            if (SingleBattleParty.Instance.AssistantEntry.LeaveTime > 0f)
            {
                // The unit's world position is projected through the battle's 3D main camera and
                // written as the marker's local position. When LeaveTime is zero or less the
                // marker keeps its last position, and OnLeaveAssistant has hidden it.
                this.markerTransform.localPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera,
                                                                                        SingleBattleParty.Instance.AssistantUnit.transform.position);
            }

            // Visibility is re-evaluated on every frame, whether or not the assistant is on the
            // field.
            this.ViewCheck();
        }

        #endregion

        #region BattleAssistantEntryから送られてくる通知を受けるメソッド

        /// <summary>
        /// 副官キャラの配置通知.
        /// </summary>
        public void OnEntryAssistant()
        {
            if (!this.markerTransform.gameObject.activeSelf)
            {
                this.markerTransform.gameObject.SetActive(true);
            }
        }

        /// <summary>
        /// 副官キャラの退場通知.
        /// </summary>
        public void OnLeaveAssistant()
        {
            if (this.markerTransform.gameObject.activeSelf)
            {
                this.markerTransform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// ビュー状態を取得します.
        /// </summary>
        private void ViewCheck()
        {
            // Visibility starts as true, and each check below can only turn it off. Any one of
            // these hides the marker: the intro tutorial is unfinished, the phase is DataDrain,
            // SyncDataDrain or Result, or either of the first two rengeki states reports a finish.
            bool show = true;
            if (!IntroductionTutorial.IsFinished)
            {
                show = false;
            }

            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.DataDrain)
            {
                show = false;
            }

            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.SyncDataDrain)
            {
                show = false;
            }

            if (PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Result)
            {
                show = false;
            }

            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[0] != null)
            {
                if (BattleOptionSetting.Instance.AutoBattle.RengekiState[0].IsRengekiFinish == true)
                {
                    show = false;
                }
            }

            if (BattleOptionSetting.Instance.AutoBattle.RengekiState[1] != null)
            {
                if (BattleOptionSetting.Instance.AutoBattle.RengekiState[1].IsRengekiFinish == true)
                {
                    show = false;
                }
            }

            // Hiding through the panel's alpha leaves the marker object's active state, which the
            // entry and leave notifications control, untouched.
            this.panel.alpha = (show) ? 1 : 0;
        }

        #endregion
    }
}
