/*
 * Runs the multi-quest guide when the introduction is finished, this class has not completed a
 * run, and the selected quest's category is 5. It fetches the topic's record and stops at once if
 * the user has already read it. Otherwise it shows the explanation popup, then dims the screen and
 * points at the quest start button until that button is pressed. The press swaps the focus for a
 * blackout of panelForBlackout. Only after that is the topic marked read on the server, and then
 * the component deactivates itself.
 */
using Bellero;
using System.Collections;
using UnityEngine;
using Next.TheaterScript.Engine;

namespace Next.Tutorial
{
	/// <summary>
	/// 初心者向けチュートリアル：マルチクエスト
	/// </summary>
	public sealed class MultiQuestTutorial : OptionalTutorial
	{
		/// <summary>
		/// クエスト開始ボタン
		/// </summary>
		[SerializeField, Tooltip("クエスト開始ボタン")]
		private UIButton questStartButton;

		/// <summary>
		/// スクロールビュー以外の場所を暗転するためのパネル
		/// </summary>
		[SerializeField, Tooltip("スクロールビュー以外の場所を暗転するためのパネル")]
		private UIPanel panelForBlackout;

		/// <summary>
		/// Set only by Done. Because it is static, every instance shares it and it outlives this
		/// object, so once it is set, Start deactivates later instances without fetching anything.
		/// </summary>
		public static bool _IsDone;

		/// <summary>
		/// OptionalTutorial
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.MultiQuest; } }

		/// <summary>
		/// Start
		/// </summary>
		void Start()
		{
			// 任意チュートリアルで表示するフラグと、導入を完了しているかを見る
			if ( !_IsDone && IntroductionTutorial.IsFinished && UniqueComponent<gv>.Instance.SelectQuestData.Category == 5L )
			{
				// Run reactivates the object and starts Running through the base wrapper, which
				// first waits for any notice popup to close.
				Run();
			}
			else
			{
				enabled = false;
				gameObject.SetActive( false );
			}
		}

		/// <summary>
		/// チュートリアルを終了する
		/// </summary>
		void Done()
		{
			enabled = false;
			gameObject.SetActive( false );
			// Done is reached both when the topic was already read and after the read mark is
			// saved, so _IsDone ends up true either way.
			_IsDone = true;
		}

		/// <summary>
		/// チュートリアルの実行部分
		/// </summary>
		protected override IEnumerator Running()
		{
			// チュートリアルの取得
			Model.Master.ParsedTutorial tutorial = null;
			// Stays null until the fetch callback runs; the loop below polls it each frame, so a
			// fetch that never calls back leaves this coroutine waiting.
			bool? isFinished = null;
			OptionalTutorial.Fetch( Topic ).Then( result =>
			{
				tutorial = result;
				isFinished = OptionalTutorial.IsFinished( tutorial );
			} );
			while ( !isFinished.HasValue) { yield return null; }
			// 見せるかどうか判定
			if ( isFinished.Value ) { Done(); yield break; }

			var system = TutorialSystem.Instance;

			var pointer = system.InstantiatePrefab<UIPointer>();
			// Turns the pointer sprite 180 degrees about Z so it points the opposite way from its
			// prefab.
			pointer.Sprite.transform.eulerAngles = new Vector3( 0.0f, 0.0f, 180.0f ); // 反転する
			pointer.gameObject.SetActive( false );

			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive( false );

			// チュートリアルのページの表示
			var popup = system.OpenTutorialPopup( Topic );
			popup.ClosedCompletely += () => { };
			while ( popup.IsOpen() ) { yield return null; }

			// クエスト開始ボタンを押せるようにまでする
			questStartButton.enabled = true;
			// Focus and hooks are set only once the button is enabled and its object active in the
			// hierarchy.
			while ( !questStartButton.isActiveAndEnabled ) { yield return null; }

			// やさしい暗転が終わるまでちょっと待つ
			yield return null;
			{
				// Cleared only by the click hook, which is what releases the wait loop below.
				bool waiting = true;
				// 送られてきた時に
				questStartButton.HookOnClick( () => 
				{
					// クエスト開始ボタンを押したら一見さんに優しい暗転とかその辺全部
					enclosure.gameObject.SetActive( false );
					pointer.gameObject.SetActive( false );
					system.EndFocus();
					// Focus is ended before the blackout starts, so the screen goes straight from
					// the guided focus to the dimmed panelForBlackout.
					system.StartBlackout( panelForBlackout );
					waiting = false;
					return true;
				}, true );

				// 優しい暗転開始
				system.StartFocus( questStartButton.transform );
				var target = questStartButton.GetComponent<UIWidget>();
				// 囲う
				enclosure.gameObject.SetActive( true );
				enclosure.Enclose( target );
				// 手をだす
				pointer.gameObject.SetActive( true );
				pointer.Point( target );
				pointer.TapMotion.enabled = true;

				// 待機
				while ( waiting ) { yield return null; }
			}

			// 既読を付ける
			{
				// 待て
				bool waiting = true;
				// 送り、送られはスキップ
				OptionalTutorial.Finish( tutorial ).Then( result => { waiting = false; return false; } );
				// 待機
				while ( waiting ) { yield return null; }
			}

			// 終了
			Done();
		}
	}
}
