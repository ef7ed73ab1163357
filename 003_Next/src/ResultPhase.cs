/*
 * Ends a won battle. OnBegin clears enchants and leftover item effects, plays the win music and
 * animations, moves the camera to one character, records the win and sends the battle-end request.
 * Single battles send it through a lazily added SingleBattleEndRequestor component and multi
 * battles through a new MultiBattleEndRequestor, and both report back to this class as listener.
 * On success the resume result is saved and registered callbacks run; on failure some codes clear
 * resume data and others offer a retry. ResultPhaseEvent holds the static steps OnBegin uses.
 */
using System;
using System.Collections.Generic;
using Next.Resume;
using Next.Tutorial;
using Bellero;
using UnityEngine;

namespace Next
{
	public class ResultPhase : PhaseBase, SingleBattleEndRequestor.ISingleBattleEndEventListener, MultiBattleEndRequestor.IMultiBattleEndEventListener
	{
		[SerializeField] BattlePhaseProcedure RefPhaseProcedure;
		[SerializeField] float CameraMoveDuration = 0.5f;

		private Action onFinishedBattle;
		public Action OnFinishedBattle
		{
			get { return this.onFinishedBattle; }
			set { this.onFinishedBattle = value; }
		}
		/// <summary>
		/// Added as a component the first time Requestor is read, so retries reuse that one
		/// requestor.
		/// </summary>
		SingleBattleEndRequestor requestor;
		public SingleBattleEndRequestor Requestor
		{
			get
			{
				if (this.requestor == null)
				{
					this.requestor = base.gameObject.AddComponent<SingleBattleEndRequestor>();
				}
				return this.requestor;
			}
		}
		public delegate void OnSuccessSingleBattleEnd(SingleBattleEndRequestor.RequestData response);
		private List<OnSuccessSingleBattleEnd> callBackListenner = new List<OnSuccessSingleBattleEnd>();
		public List<OnSuccessSingleBattleEnd> CallBackListenner
		{
			get { return callBackListenner; }
			set { callBackListenner = value; }
		}

		/// <summary>
		/// Saves the result for resume first, then runs single-battle callbacks in the order
		/// AddListenner added them; yells are disabled only once the introduction tutorial is
		/// finished.
		/// </summary>
		public void OnSucceed(SingleBattleEndRequestor.RequestData response)
		{
			Singleton<BattleResumer, BattleResumer.Traits>.Instance.SaveBattleResult();

			// イベント登録していたメソッドをよしなに動かす
			foreach (OnSuccessSingleBattleEnd listenner in callBackListenner)
			{
				listenner(response);
			}

			// セリフ無効
			if (IntroductionTutorial.IsFinished == true)
			{
				PhaseManager.Instance.PhaseProcedure.YellReceiver.Disable();
			}
		}

		public delegate void OnSuccessMultiBattleEnd(MultiBattleEndRequestor.RequestData response);
		private List<OnSuccessMultiBattleEnd> multiCallBackListenner = new List<OnSuccessMultiBattleEnd>();

		/// <summary>
		/// Multi counterpart of the single success handler, running callbacks added by
		/// AddMultiListenner, with no yell change.
		/// </summary>
		public void OnSucceed(MultiBattleEndRequestor.RequestData response)
		{
			Singleton<BattleResumer, BattleResumer.Traits>.Instance.SaveBattleResult();
			foreach (OnSuccessMultiBattleEnd listenner in multiCallBackListenner)
			{
				listenner(response);
			}
		}

		public void OnFailed(string errorCode)
		{
			// The five listed codes clear resume data with Clear(true) and show nothing, and N0099
			// shows nothing. Any other code shows a connection-error box whose OK calls
			// RequestBattleEndAPI again, so each failure offers another retry.
			switch (errorCode) {
			case "E3100":
			case "E3101":
			case "E3102":
			case "E3103":
			case "N9999":
				Singleton<BattleResumer, BattleResumer.Traits>.Instance.Clear (true);
				break;
			// 報酬付与ポップアップと選択肢ポップアップが必ず表示されるので何も表示しない
			case "N0099":
				break;
			default:
				UIMessageBox.Instance.Ok (
						string.Empty, Localization.Get ("Error_Network_Connection_Failed"),
						"Label_MessageBox_Ok", (UIMessageBox.Selected select) => {
							// 再試行
							this.RequestBattleEndAPI ();
					}, UIMessageBox.Selected.No);
				break;
			};
		}


		protected void Awake()
		{
			// Created by code, the phase takes the battle's procedure and makes its result screen
			// (shown from OnBegin).
			if (RefPhaseProcedure == null)
			{
				RefPhaseProcedure = PhaseManager.Instance.PhaseProcedure;
			}
			if (RefPhaseUiObj == null)
			{
				ChildObjects.FindOrCreate<ResultPhaseUiContainer>(this, ref RefPhaseUiObj, "ResultPhaseUi");
				RefPhaseUiObj.SetActive(false);
			}
			// OnFinishedBattleScene invokes this delegate, so it relies on Awake having run first.
			OnFinishedBattle = RefPhaseProcedure.OnBattleEnd;
		}


		public override void OnBegin()
		{
			base.OnBegin ();

			ResultPhaseEvent.RemoveAllEnchants ();
			ResultPhaseEvent.RemoveItems ();
			ResultPhaseEvent.PlaySuccessBGM ();

			foreach (PlayerCtrl player in BattleParty.Instance.PlayerUnits) {
				BattleUtility.PlayResultAnimation (player, Constant.AnimWin);
			}

			// The chosen index names the MVP, and the camera moves to that player over
			// CameraMoveDuration seconds.
			int targetIndex = BattleUtility.GetResultMotionCharacterIndex (BattleParty.Instance.Units.Count);
			ResultPhaseEvent.PlayCharacterMotion (targetIndex, CameraMoveDuration);

			// 描画ライト関係を強制的にオフにする
			BattleViewData.Instance.IsDrawUIOnDisplay = false;

			// リザルト画面で使う
			Singleton<GameScoreSetting, GameScoreSetting.Traits>.Instance.RestHp = BattleParty.Instance.Status.HitPoint.Value;
			BattleParty.Instance.IsSuccessBattle = true;

			BattleUtility.SetBattleResult (Constant.Quest.QuestResultType.Win);

			// The request is sent last, after the win is recorded in GameScoreSetting, BattleParty
			// and the battle result.
			RequestBattleEndAPI();
		}


		public void OnFinishedBattleScene()
		{
			OnFinishedBattle ();
		}

		public void AddListenner(OnSuccessSingleBattleEnd listenner)
		{
			callBackListenner.Add(listenner);
		}

		public void AddMultiListenner(OnSuccessMultiBattleEnd listenner)
		{
			multiCallBackListenner.Add(listenner);
		}

		public void RequestBattleEndAPI()
		{
			// A co-op battle's end goes with its room through the multi battle end API.
			if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi)
			{
				new MultiBattleEndRequestor().Request(this);
				return;
			}
			Requestor.Request(this);
		}
	}


	public static class ResultPhaseEvent
	{
		public static void RemoveItems()
		{
			// Every RecycleObject under each child of the item parent, at any depth, is despawned.
			for (int i = 0; i < BattleUtility.Instance.Ui3DItemParentTrans.childCount; i++)
			{
			
				var effect = BattleUtility.Instance.Ui3DItemParentTrans.GetChild(i);
				RecycleObject[] itemEffects = effect.gameObject.GetComponentsInChildren<RecycleObject>();
				
				foreach (RecycleObject item in itemEffects)
				{
					item.Despawn ();
				}
			}	
		}


		public static void PlaySuccessBGM()
		{
			Sound.PlayBGM("BGM_Battle_Win", 1.0f, 1.0f);
		}



		public static void PlayFailurBGM()
		{
			Sound.PlayBGM("BGM_Battle_Lose", 1.0f, 1.0f);
		}


		/// <summary>
		/// リザルトモーション（勝利モーション）
		/// </summary>
		public static void PlayResultAnimation(List<PlayerCtrl> targets)
		{
			foreach (PlayerCtrl player in targets) {
				BattleUtility.PlayResultAnimation (player, Constant.AnimWin);
			}
		}


		/// <summary>
		/// リザルトモーション（MVPモーション）を再生する
		/// </summary>
		/// <param name="unitIndex">Unit index.</param>
		/// <param name="cameraMoveDuration">Camera move duration.</param>
		public static void PlayCharacterMotion(int unitIndex, float cameraMoveDuration)
		{
			// The camera is detached, stopped and its parent reset to local origin with zero
			// rotation, so the win animation starts from a known pose.
			BattleCameraCtrl camera = BattleUtility.Instance.Battle3DCameraController;

			//AttachTransform.AttachTransformで付けていたペアレントを解除する。
			AttachTransform.DestroyAttachTransform (camera);

			camera.Move.Stop (false);
			camera.transform.parent.localPosition = Vector3.zero;
			camera.transform.parent.localRotation = Quaternion.Euler (Vector3.zero);

			var characterCtrl = BattleParty.Instance.PlayerUnits [unitIndex];

			BattleParty.Instance.MvpCharacter = characterCtrl;
			// Only the MVP keeps its voice; the voice is stopped for every other player's
			// animation.
			foreach (PlayerCtrl player in BattleParty.Instance.PlayerUnits) {
				if (characterCtrl != player) {
					player.AnimCtrl.EventReceiver.IsStopVoice = true;
				}
			}

			BattleUtility.PlayWinAnimation(characterCtrl.Status.CustomChara.BodySize, cameraMoveDuration, characterCtrl.transform.localPosition);
		}


		public static void RemoveAllEnchants()
		{
			foreach(var chara in BattleParty.Instance.Units)
			{
				// Each enchant's time is zeroed first, so CheckRemovableEnchants(false) sees every
				// enchant with no time left.
				chara.Status.Enchants.ForEach(x=>x.Time = 0);
				chara.CheckRemovableEnchants(false);
			}
		}
	}
}
