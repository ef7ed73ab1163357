/*
 * Runs the pause between battle waves. OnBegin advances WaveSetting to the next wave, then waits
 * for leftover item effects, skills and the slow-motion kill effect to finish. After that it
 * either moves to DropChancePhase when no enemies remain or shows the wave UI. A nested state
 * machine, ticked from Update, drives this through "WaitPhase" and then "NextWavePhase". The
 * second state waits for isChangeNextPhase, which the two-second AutoChangeNextPhase coroutine or
 * OnClickButton sets; it then plays the wave-out direction and, once that ends, saves resume data
 * and moves to Demo or Standby.
 */
using System.Collections;
using Next.Resume;
using Next.Tutorial;
using Bellero;
using UnityEngine;


namespace Next
{
	public class NextWavePhase : PhaseBase
	{
		[SerializeField]
		UiWaveNum RefUiWaveNum;

		[SerializeField]
		UiQuestProgressBar RefProgressBar;

		[SerializeField]
		WaveOutDirection RefDirection;

		[SerializeField]
		UILabel RefQuestName;

		[SerializeField]
		GameObject RefSlowEffect;


		/// <summary>
		/// When false, StateNextWavePhase calls Finish on the direction instead of Play, but it
		/// still waits for the direction's IsEnd flag.
		/// </summary>
		public bool IsPlayWaveOutDirection
		{
			get { return isPlayWaveOutDirection; }
			set { isPlayWaveOutDirection = value; }
		}

		StateMachine<NextWavePhase> stateMachine;
		/// <summary>
		/// Set by OnEndPhase and read only by StateNextWavePhase.Update; OnBegin clears it on each
		/// visit.
		/// </summary>
		bool isChangeNextPhase = false;
		/// <summary>
		/// Seconds of slow motion left in WaitPhase, set from Constant.DeadSlowBattlePlayTime on
		/// entry and counted down only on frames when nothing blocks that state.
		/// </summary>
		float waitTime;

		float waitNextPhaseTime = 2f;
		bool isPlayWaveOutDirection = true;


		protected void Awake()
		{
			// Created by code, the phase makes the screen parts its scene would hold.
			ChildObjects.FindOrCreate<Transform>(this, ref RefPhaseUiObj, "NextWavePhaseUi");
			ChildObjects.FindOrCreate(this, ref RefUiWaveNum, "WaveNum");
			ChildObjects.FindOrCreate(this, ref RefProgressBar, "ProgressBar");
			ChildObjects.FindOrCreate(this, ref RefQuestName, "QuestName");
			ChildObjects.FindOrCreate(this, ref RefDirection, "WaveOutDirection");
		}


		public override void OnBegin()
		{
			//マルチ時勝利演出を入れる
			if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Multi)
			{
				RealtimeCommunication.Battle.BattleWorks.Methods.BattleWin(Singleton<GameScoreSetting, GameScoreSetting.Traits>.Instance.ClearTimeSecond);
			}

			base.OnBegin ();

			// The state machine is built once and reused, so later visits only reset the flag and
			// re-enter "WaitPhase".
			if (stateMachine == null)
			{
				stateMachine = new StateMachine<NextWavePhase>(this);
				stateMachine.AddState (new StateWaitPhase ());
				stateMachine.AddState (new StateNextWavePhase ());

			}
			isChangeNextPhase = false;

			// Skill activation is switched off for every player, both the view flag at the unit's
			// status index and the icon's click receiver.
			foreach (var player in BattleParty.Instance.PlayerUnits) {
				BattleViewData.Instance.IsActivateSkill [player.Status.Index] = false;
				player.SkillIcon.EventReceiver.enabled = false;
			}

			Singleton<BattleResumer, BattleResumer.Traits>.Instance.ResetResumeWaveEnemies ();

			//ステートマシン開始
			stateMachine.ChangeState ("WaitPhase");
		}


		/// <summary>
		/// Started by StateNextWavePhase.Enter; after waitNextPhaseTime (2 seconds) it ends the
		/// phase the same way the button does, so the screen advances without a tap.
		/// </summary>
		public IEnumerator AutoChangeNextPhase()
		{
			yield return new WaitForSeconds (waitNextPhaseTime);
			OnEndPhase ();
		}


		protected void Update()
		{
			// Zeroing both timers before Deactivate keeps the combo display shut on every frame
			// while this phase runs.
			BattleUtility.Instance.ComponentCache.PlayerCombo.DeactivateTime = 0;
			BattleUtility.Instance.ComponentCache.PlayerCombo.UiDeactivateTime = 0;
			BattleUtility.Instance.ComponentCache.PlayerCombo.Deactivate();

			stateMachine.Update ();
		}


		public void OnClickButton()
		{
			OnEndPhase ();
		}


		void OnEndPhase()
		{
			RefPhaseUiObj.SetActive (false);
			isChangeNextPhase = true;
		}


		void ChangeNextPhase(Constant.PhaseType phase)
		{
			// The enemy list is emptied before the switch so the next phase starts with no units
			// from the finished wave.
			var units = BattleParty.Instance.EnemyUnits;
			units.Clear ();
			PhaseManager.Instance.ChangePhase (phase);
		}



		class StateWaitPhase : StateBase<NextWavePhase>
		{
			public StateWaitPhase() : base("WaitPhase"){}

			public override void Enter(NextWavePhase owner)
			{
				base.Enter (owner);

				WaveSetting waveCtrl = WaveSetting.Instance;
				// NextWave runs before the UI reads NowWaveNum, so the labels show the new wave,
				// one-based: NowWaveNum 0 of 3 waves shows wave 1 of 3.
				waveCtrl.NextWave ();
			
				//ウェーブ数、クエスト進捗ゲージの更新
				if (BattleOptionSetting.Instance.IsCommunication)
				{
					owner.RefQuestName.text = waveCtrl.NowQuestData.QuestAreaName;
				}
				owner.RefUiWaveNum.SetNowWaveNum(waveCtrl.NowWaveNum + 1);
				owner.RefUiWaveNum.SetAllWaveNum(waveCtrl.Waves.Count);

				BattleUtility.Instance.ComponentCache.PlayerCombo.SetFixedComboResult ();

				BattleViewData.Instance.RengekiCount = new int[2];

				// Base OnBegin showed the phase UI, but it stays hidden until this state hands
				// over to "NextWavePhase".
				owner.RefPhaseUiObj.SetActive(false);
				owner.RefProgressBar.StartAnimation();

				//追尾アイテムが残っていたら次の敵の数だけホーミングする処理に変更
				for (int i = 0; i < BattleUtility.Instance.Ui3DItemParentTrans.childCount; i++)
				{
					var effect = BattleUtility.Instance.Ui3DItemParentTrans.GetChild(i);
					Homing homingEffect = effect.GetComponent<Homing>();

					if (homingEffect)
					{
						homingEffect.NearDistance = 1000f;
					}
				}

				// スローエフェクト
				if (owner.RefSlowEffect != null)
				{
					if (BattleOptionSetting.Instance.AutoBattle.RengekiState[(int)Constant.E_BATTLEMODE.SINGLE].State == Constant.RengekiStateType.PlayRengekiFinish ||
					    BattleOptionSetting.Instance.AutoBattle.RengekiState[(int)Constant.E_BATTLEMODE.MULTI].State == Constant.RengekiStateType.PlayRengekiFinish)
					{
						owner.RefSlowEffect.SetActive(true);
					}
				}
				if (BattleOptionSetting.Instance.BattleType == Constant.BattleType.Single) // アシストを消滅させておく
				{
					SingleBattleParty.Instance.AssistantEntry.Leave();
				}

				owner.waitTime = Constant.DeadSlowBattlePlayTime;
			}

			public override void Update(NextWavePhase owner)
			{
				base.Update (owner);

				// While items remain, a chain-attack finish is flagged or a skill player exists,
				// the state holds and waitTime does not count down.
				if (BattleUtility.Instance.Ui3DItemParentTrans.childCount > 0 ||
				    BattleOptionSetting.Instance.AutoBattle.RengekiState[(int)Constant.E_BATTLEMODE.SINGLE].IsRengekiFinish ||
				    BattleOptionSetting.Instance.AutoBattle.RengekiState[(int)Constant.E_BATTLEMODE.MULTI].IsRengekiFinish)
				{
					return;
				}

				if (SkillState.IsExistsSkillPlayer)
				{
					return;
				}

				// If DeadSlowBattlePlayTime were 1, frames would keep the enemy-dead slow time
				// scale until their deltaTime summed past 1, and then the default scale is
				// restored.
				owner.waitTime -= Time.deltaTime;
				if (owner.waitTime > 0)
				{
					PhaseManager.Instance.PhaseProcedure.SetSlowPlayTimeScale(Constant.EnemyDeadSlowTimeScale);
					return;
				}
				PhaseManager.Instance.PhaseProcedure.SetSlowPlayTimeScale(Constant.DefaultBattlePlayTimeScale);


				//すべてのウェーブが終了した場合も、次フェーズに遷移する
				if (WaveSetting.Instance.NowWaveEnemies == null || WaveSetting.Instance.NowWaveEnemies.Count == 0)
				{
					if (owner.RefSlowEffect != null)
					{
						owner.RefSlowEffect.SetActive(false);
					}
					if (BattleOptionSetting.Instance.BattleSpeed.IsDoubleSpeed)
					{
						BattleOptionSetting.Instance.OnSwitchGameSpeed();
					}
					owner.ChangeNextPhase(Constant.PhaseType.DropChancePhase);
				}
				else
				{
					if (owner.RefSlowEffect != null)
					{
						owner.RefSlowEffect.SetActive(false);
					}
					owner.RefPhaseUiObj.SetActive (true);
					owner.stateMachine.ChangeState ("NextWavePhase");
				}
			}
		}


		class StateNextWavePhase : StateBase<NextWavePhase>
		{
			public StateNextWavePhase() : base("NextWavePhase"){}

			bool isPlayAnimation;

			public override void Enter(NextWavePhase owner)
			{
				base.Enter (owner);

				this.isPlayAnimation = false;

				BattleViewData.Instance.IsAssistEnable = false;
				owner.StartCoroutine (owner.AutoChangeNextPhase ());
			}

			public override void Update(NextWavePhase owner)
			{
				base.Update (owner);

				if (owner.isChangeNextPhase == false)
				{
					return;
				}
				// isPlayAnimation makes Play or Finish run once per entry; later frames only poll
				// IsEnd.
				if (this.isPlayAnimation == false)
				{
					if (owner.IsPlayWaveOutDirection)
					{
						owner.RefDirection.Play();
					}
					else
					{
						owner.RefDirection.Finish();
					}
					this.isPlayAnimation = true;
				}



				CheckChangeNextPhase(owner);
			}


			private void CheckChangeNextPhase(NextWavePhase owner)
			{
				if (owner.RefDirection.IsEnd == false)
				{
					return;
				}



				if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Multi)
				{
					// デバックの時元の表示に戻す
					if (PreviewLabs.PlayerPrefs.IsExists)
					{
						PlayerPrefs.SetInt("WEIF", 0);
					}

					// 次のウェーブ開始前に保存する(結果時は終了時に保存する)
					if (IntroductionTutorial.IsFinished == true && WaveSetting.Instance.NowWaveNum > 0)
					{
						Singleton<BattleResumer, BattleResumer.Traits>.Instance.SaveBattle();
					}
				}


				//演出をだす
				switch (BattleOptionSetting.Instance.BattleType)
				{
				case (Constant.BattleType.Arena):
					ArenaActivePhase.SetActiveEvent ();
					break;
				default:
					ActivePhase.SetActiveEvent ();
					break;
				}

				BattleViewData.Instance.IsAssistEnable = true;

				//ストーリー再生チェック
				if (string.IsNullOrEmpty(WaveSetting.Instance.NowWave.Story) == false)
				{
					owner.ChangeNextPhase (Constant.PhaseType.Demo);
				}
				else
				{
					owner.ChangeNextPhase (Constant.PhaseType.Standby);
				}
			}
		}
	}
}
