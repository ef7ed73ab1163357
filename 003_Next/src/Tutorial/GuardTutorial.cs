/*
 * Runs the guard tutorial in battle with a private copy of the script engine. After Fetch reports
 * the topic unread, it requests the quest state list and continues only if the tutorial's quest
 * scene is cleared. It holds back the initialize phase's end handler until the script is compiled
 * and cached, and turns off the standby skip-wait. It then alternates engine.Run and
 * yielder.Return at wait phases, opening the topic popup between the first message and the main
 * part. After Finish settles, it sets _IsDone, releases the final message and destroys the engine.
 */
namespace Next.Tutorial
{
	using static Constant;
	using Model;
	using Model.Master;  // ParsedTutorial
	using Network;
	using System;
	using System.Linq;  // .Any()
	using System.Collections;
	using System.Collections.Generic;
	using Bellero;  // as_promise()
	using TheaterScript;
	using TheaterScript.Commands;
	using UnityEngine;
	using Utils;

	public sealed class GuardTutorial : OptionalTutorial, IGetQuestStateListListner
	{
		[SerializeField]
		Theater originalEngine;
		[SerializeField][Tooltip("チュートリアルスクリプト")]
		TextAsset mainScript;
		/// <summary>
		/// Null until OnGetQuestStateList is called back after the request in Running; the wait
		/// there polls for non-null.
		/// </summary>
		List<QuestState> questStateList;
		public static bool _IsDone;

		void Start ()
		{
			// ゲーム説明（イントロ）チュートリアルが終了していれば起動する。

			if (!GuardTutorial._IsDone && IntroductionTutorial.IsFinished)
			{
				this.Run();
			}
			else
			{
				this.enabled = false;
				this.gameObject.SetActive(false);
			}
		}

		void Done ()
		{
			this.enabled = false;
			this.gameObject.SetActive(false);

			GuardTutorial._IsDone = true;
		}

		static void OnDemoStateChanged (bool value, BattleParty party)
		{
			// スキルカットインの SE 再生を止める。
			UiSkillIcon.IsStopSE = value;
		}

		/// <summary>
		/// Callback for RequestHelper.GetQuestStateList(this); storing the list ends Running's
		/// wait.
		/// </summary>
		public void OnGetQuestStateList (List<QuestState> list)
		{
			this.questStateList = list;
		}

		protected override IEnumerator Running ()
		{
			var tutorial = default(ParsedTutorial);
			var isFinished = default(bool?);

			// チュートリアルの状況確認。
			OptionalTutorial.Fetch(this.Topic)
				.Then(result =>
				{
					tutorial = result;
					isFinished = OptionalTutorial.IsFinished(tutorial);
				});

			// チュートリアルの状況確認待ち。
			while (!isFinished.HasValue)
			{
				yield return null;
			}

			// 閲覧済みならこの選択肢チュートリアルは終了。
			if ((bool)isFinished)
			{
				this.Done();
				yield break;
			}

			// スクリプトで何かコードを参照する類の命令文を用いるためか、
			// チュートリアル専用の画面を用意して冒険の書の情報を取ってきておく必要がある。
			RequestHelper.GetQuestStateList(this);

			while (this.questStateList == null)
			{
				yield return null;
			}

			// True only if some quest state holds a scene with the tutorial's QuestSceneId and
			// IsClear equal to 1; a matching scene with IsClear 0, or an empty list, gives false.
			bool isClear = this.questStateList.Any(questState =>
				questState.QuestSceneList.Any(x =>
					x.QuestSceneId == tutorial.QuestSceneId && x.IsClear == 1));

			// もしユーザーがクリアしていないシナリオなら、
			// このチュートリアルは無効にしておく。
			if (!isClear)
			{
				// This path skips Done, so _IsDone stays false and a later instance repeats the
				// checks.
				this.enabled = false;
				this.gameObject.SetActive(false);
				yield break;
			}

			PhaseManager phases = PhaseManager.Instance;

			// 初期化フェーズまで待つ。
			while (phases.NowPhaseType != PhaseType.Initialize)
			{
				yield return null;
			}

			InitializePhase initializePhase = phases.GetPhase(PhaseType.Initialize) as InitializePhase;
			// Keeps the phase's own end handler and swaps in one that only raises a flag, so the
			// script can be compiled and cached before that handler is invoked by hand; the
			// original is put back afterwards.
			InitializeEndEventHandler onInitializeEnd = initializePhase.OnInitializeEnd;
			bool initializationFinished = false;
			initializePhase.OnInitializeEnd = () =>
			{
				initializationFinished = true;
			};

			while (!initializationFinished)
			{
				yield return null;
			}

			initializePhase.OnInitializeEnd = onInitializeEnd;


			// スルースキップ用にスクリプトエンジン インスタンスを自前で作る。

			Theater engine = UnityEngine.Object.Instantiate<Theater>(this.originalEngine);
			Yield yielder = Yield.Create(engine);


			// スクリプトのキャッシュを行なう。

			string script = this.mainScript.text;

			engine.Compile(script);
			engine.CreateAssetBundleCache();

			while (engine.IsCaching)
			{
				yield return null;
			}


			// スクリプト実行に必要な準備をして、スクリプト実行を開始する。

			onInitializeEnd();


			TutorialSystem system = TutorialSystem.Instance;
			// Its skip-wait flag is turned off for the script and set back to true after the
			// engine is destroyed.
			StandbyPhase standbyPhase = phases.GetPhase(PhaseType.Standby) as StandbyPhase;

			// 通常はスキップ待機フェーズが挟んであるが、
			// それをチュートリアルのスクリプトによりキャンセルする。
			standbyPhase.IsSkipWaitPhase = false;

			// スクリプト開始。
			while (phases.NowPhaseType != PhaseType.Wait)
			{
				yield return null;
			}

			// スクリプトの最初のメッセージが出るまで進行する。

			engine.Run();
			yielder.Return();

			while (!yielder.IsYielded)
			{
				yield return null;
			}


			// Stays null until the popup's ClosedCompletely event fires.
			bool? isTap = null;

			// チュートリアル ポップアップを開く。

			// ※ゲーム開始時の読み込み操作モーダルが出ている環境で動かすと、
			//    最下部に設置した初回専用の次へボタンの当たり判定には、
			//    モーダル オブジェクトが被っているのでタップ判定は出ない。

			UITutorialPopup popup = system.OpenTutorialPopup(this.Topic);
			popup.ClosedCompletely += () =>
			{
				isTap = true;
			};

			// ポップアップを閉じるのを待つ。
			while (!isTap.HasValue)
			{
				yield return null;
			}


			// スクリプト再開。

			while (phases.NowPhaseType != PhaseType.Wait)
			{
				yield return null;
			}

			// スクリプトのメイン部分が始まる。

			engine.Run();  // ※ポップアップに対するクリックを伝搬させられる場合有り。
			yielder.Return();

			// チュートリアルのスクリプトが最後まで実行したか返答されるのを待つ。

			while (!yielder.IsYielded)
			{
				yield return null;
			}


			// チュートリアルの状況保存通知。
			var fetched = OptionalTutorial.Finish(tutorial);

			// The final message is shown once the server has answered.
			while (fetched.State == PromiseStatus.Pending)
			{
				// Any state other than Pending, whether success or failure, ends this wait.
				yield return null;
			}


			// ロックを解除して、その他のチュートリアルを最後まで閲覧できるようにする。
			GuardTutorial._IsDone = true;


			// スルーを解除して、スクリプトの最後のメッセージを表示させる。
			yielder.Return();

			// The engine's object going inactive is taken as the end of the script.
			while (engine.gameObject.activeSelf)
			{
				yield return null;
			}

			UnityEngine.Object.Destroy(engine.gameObject);
			standbyPhase.IsSkipWaitPhase = true;
		}

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.Guard;
			}
		}
	}
}
