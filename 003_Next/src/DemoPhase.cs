/*
 * Runs the current wave's story script, if it has one, before the game moves to the Standby phase.
 * OnBegin clones the serialized Theater template into TheaterEngine, builds a two-state machine
 * once, and enters the demo state. That state starts a coroutine that compiles the story, waits
 * for asset caching, runs it, and waits for the engine to finish. It then switches to the wait
 * state, whose Update asks PhaseManager for Standby.
 */
using UnityEngine;
using System.Collections;
using System;

using Next.TheaterScript;

namespace Next
{
	/// <summary>
	/// DEMO演出フェーズクラス
	/// </summary>
	public class DemoPhase : PhaseBase
	{
		[SerializeField]
		GameObject RefFadeSprite = null;
		[SerializeField]
		Theater RefOriginalEngine = null;

		#region StateMachine.
		/// <summary>
		/// 状態管理クラス
		/// </summary>
		StateMachine<DemoPhase> stateMachine;
		/// <summary>
		/// DEMO演出
		/// </summary>
		class StateDemoPhase : StateBase<DemoPhase>
		{
			public StateDemoPhase() : base("DemoPhase")
			{
			}
			public override void Enter(DemoPhase owner)
			{
				base.Enter(owner);

				//デモ演出スタート
				owner.StartCoroutine(StartDemo(owner));
			}
			//更新
			public override void Update(DemoPhase owner)
			{
				base.Update(owner);
			}
			//デモ演出実行
			IEnumerator StartDemo(DemoPhase owner)
			{
				//デモ演出
				Theater engine = owner.TheaterEngine;
				// The script is skipped when no engine was cloned or the wave's story is empty,
				// but the state still moves on to WaitPhase.
				if (engine != null && !String.IsNullOrEmpty(WaveSetting.Instance.NowWave.Story))
				{
					engine.gameObject.SetActive(true);
					engine.Compile(WaveSetting.Instance.NowWave.Story);
					engine.CreateAssetBundleCache();
					while (engine.IsCaching) yield return null;
					// The loop below treats deactivation of the engine's GameObject as the end of
					// playback, so the coroutine polls once per frame until then.
					engine.Run();
					while (engine.gameObject.activeSelf) yield return null;
					engine.gameObject.SetActive(false);
				}
				owner.stateMachine.ChangeState("WaitPhase");
			}
		}
		/// <summary>
		/// 待機フェーズ
		/// </summary>
		class StateWaitPhase : StateBase<DemoPhase>
		{
			public StateWaitPhase() : base("WaitPhase")
			{
			}
			public override void Enter(DemoPhase owner)
			{
				base.Enter(owner);
			}
			// 更新
			public override void Update(DemoPhase owner)
			{
				// ChangePhase is requested on every Update for as long as this state stays
				// current.
				base.Update(owner);

				// 待機フェーズ移行
				PhaseManager.Instance.ChangePhase(Constant.PhaseType.Standby);
			}
		}
		#endregion.

		Theater theaterEngine = null;

		public Theater TheaterEngine
		{
			get { return theaterEngine; }
			set { theaterEngine = value; }
		}

		// 開始
		public override void OnBegin()
		{
			base.OnBegin();

			// 演出の読み込み
			SetupTheater();

			// 状態設定.
			if (stateMachine == null)
			{
				// The states are built only on the first OnBegin; later begins reuse them and just
				// reset to DemoPhase.
				stateMachine = new StateMachine<DemoPhase>(this);
				stateMachine.AddState(new StateDemoPhase());
				stateMachine.AddState(new StateWaitPhase());
			}
			// 初期状態を設定.
			stateMachine.ChangeState("DemoPhase");
		}
		//更新
		protected void Update()
		{
			// 現在の処理.
			stateMachine.Update();
		}
		//デモ演出セットアップ
		private void SetupTheater()
		{
			if (RefOriginalEngine == null)
			{
				return;
			}
			if (String.IsNullOrEmpty(WaveSetting.Instance.NowWave.Story))
			{
				return;
			}
			// The clone is made once and kept, so a later wave with a story reuses the same
			// engine.
			if (TheaterEngine == null)
			{
				TheaterEngine = GameObject.Instantiate(RefOriginalEngine);
			}
		}
	}
}
