/*
 * Runs the phase between the end of a won battle and the result screen. OnBegin registers for
 * disconnect callbacks, hides the battle UI and plays the victory presentation. It then waits for
 * the character focus demo before the UI starts its rest time countdown. OnFinish undoes the
 * registration, turns off touch and chat input, and ends the realtime connection. A disconnect
 * shows a message box whose OK button moves on to the Result phase.
 */
using System;
using System.Collections;
using static Constant;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// Implements the realtime listener interfaces so BattleWorks can call OnDisconnected while
    /// this phase is registered.
    /// </summary>
    public class BattleEndRestTimePhase : PhaseBase, RealtimeCommunication.Battle.BattleWorks.IListener, RealtimeCommunication.Battle.BattleWorks.IDisconnectedListener
    {
        public BattleEndRestTimePhase() : base()
        {
        }

        /// <summary>
        /// CameraMoveDuration is the camera move time in seconds passed to PlayWinAnimation.
        /// CharacterFocusDemoDuration is the delay before the countdown starts.
        /// </summary>
        private static readonly float CameraMoveDuration = 0.5f;
        private static readonly float CharacterFocusDemoDuration = 3.0f;

        public override void OnBegin()
        {
            base.OnBegin();
            ResultPhaseEvent.RemoveAllEnchants();
   
            // 通信切断コールバック登録
            RealtimeCommunication.Battle.BattleWorks.Methods.AddCallbackTarget(this);

            //UIが表示されたままの状態でバトルを行うとInputDisableで行動画面が開いてしまうため
            BattleViewData.Instance.IsDrawUIOnDisplay = false;
            // Combo display is turned off so it does not overlap the victory presentation.
            BattleUtility.Instance.ComponentCache.PlayerCombo.Deactivate();

            SetupBattleEndDemo();
            // The countdown is delayed by the coroutine instead of starting here, so it begins
            // only after the focus demo.
            StartCoroutine(ReserveStartRestTimeCount());
        }

        public override void OnFinish()
        {
            base.OnFinish();

            // 通信切断コールバック削除
            RealtimeCommunication.Battle.BattleWorks.Methods.RemoveCallbackTarget(this);
            // These disables run after the callback is removed, so input stays off once the phase
            // is left.
            BattleOptionSetting.Instance.SetEnableTouchInput(false);
            BattleViewData.Instance.IsEnableChatInput = false;
            PhaseManager.Instance.PhaseProcedure.EndRealTimeConnection();
        }

		public void GotoNextPhase() 
        {
			// Guards against late calls, such as a disconnect dialog closed after the phase has
			// already changed, which would otherwise force a second change to Result.
			if(PhaseManager.Instance.NowPhaseType != PhaseType.BattleEndRestTime)
            {
				return;
            }

			PhaseManager.Instance.ChangePhase(PhaseType.Result);
        }

        /// <summary>
        /// リザルトでの演出をセットアップする
        /// </summary>
        private void SetupBattleEndDemo()
        {
            // アイテムを回収
            for (var i = 0; i < BattleUtility.Instance.Ui3DItemParentTrans.childCount; i++)
            {
                // Every RecycleObject under each child of the 3D item parent is despawned, so
                // leftover item visuals are cleared before the demo.
                var child = BattleUtility.Instance.Ui3DItemParentTrans.GetChild(i);
                var recycleList = child.gameObject.GetComponentsInChildren<RecycleObject>();
                foreach (var item in recycleList)
                {
                    item.Despawn();
                }
            }

            // BGMを再生
            Sound.PlayBGM("BGM_Battle_Win");

            // 勝利アニメーション再生
            foreach(var item in BattleParty.Instance.PlayerUnits)
            {
                BattleUtility.PlayResultAnimation(item, Constant.AnimWin);
            }

            // キャラクターのモーション再生
            var resultMotionCharacterIndex = BattleUtility.GetResultMotionCharacterIndex(BattleParty.Instance.Units.Count);
            PlayCharacterMotion(resultMotionCharacterIndex);
        }

        /// <summary>
        /// 指定したキャラクターのモーションを再生する
        /// </summary>
        private void PlayCharacterMotion(int unitIndex)
        {
            var character = BattleParty.Instance.PlayerUnits[unitIndex];
            // The chosen character is stored as the MVP on the shared party for later phases to
            // read.
            BattleParty.Instance.MvpCharacter = character;

            foreach (var item in BattleParty.Instance.PlayerUnits)
            {
                if (character != item)
                {
                    // Voices are stopped for every other player unit, so only the featured
                    // character's win voice plays.
                    item.AnimCtrl.EventReceiver.IsStopVoice = true;
                }
            }

            // The camera moves toward the featured character's local position over
            // CameraMoveDuration, scaled by its body size.
            BattleUtility.PlayWinAnimation(character.Status.CustomChara.BodySize, CameraMoveDuration, character.transform.localPosition);
        }

        private IEnumerator ReserveStartRestTimeCount()
        {
            yield return new WaitForSeconds(CharacterFocusDemoDuration);
            // Assumes the phase UI object carries a UiBattleEndRestTimePhase component.
            RefPhaseUiObj.GetComponent<UiBattleEndRestTimePhase>().StartRestTimeCount();
        }

        /// <summary>
        /// 通信切断処理
        /// </summary>
		public void OnDisconnected()
		{
			// 通信を切断しました
			UIMessageBox.Instance.Ok(string.Empty, "Battle_Disconnect_MessageInRestTime", "Label_MessageBox_Ok",
			                         (sel) => 
			                         {
			                         	// 次に進む
			                         	GotoNextPhase();
			                         });
		}
	}
}
