/*
 * Drives a staged party organization guide whose stage lives in the static
 * statPartyManagerTutorial, shared with SelectUnitTutorial. In stage 0 it marks the topic read
 * first, shows the popup, and runs mainScript through a Jint engine whose Message output feeds a
 * navigation character. It then focuses the tutorial banner; once the banner is pressed, it sets
 * the stage to 1 for SelectUnitTutorial. In stage 2 it runs mainScript2 and steps the user through
 * the recommend, Yes, right page and left page buttons. Each target is highlighted with focus, an
 * enclosure and a pointer, and waits on a handler assigned to that control.
 */
using Bellero;
using System;
using System.Collections;
using UnityEngine;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using Jint;

namespace Next.Tutorial
{
	/// <summary>
	/// 初心者向けチュートリアル　パーティー編成
	/// </summary>
	public sealed class PartyOrganizationTutorial : OptionalTutorial
	{
		[SerializeField]
		TextAsset mainScript;

		[SerializeField]
		TextAsset mainScript2;

		/// <summary>
		/// スクロールビューインスタンス
		/// </summary>
		[SerializeField]
		UIScrollView sv;

		/// <summary>
		/// ナビキャラ
		/// </summary>
		[SerializeField]
		GameObject refNaviChara;

		/// <summary>
		/// Mask開閉用のルートに使うアレ
		/// </summary>
		[SerializeField]
		GameObject Root;

		/// <summary>
		/// ナビキャラを移動させるためのルートの真ん中
		/// </summary>
		[SerializeField]
		GameObject refRootMiddle;

		/// <summary>
		/// ナビキャラ動作に必須のオリジナルIUGuideDialogueインスタンス
		/// </summary>
		[SerializeField]
		UIGuideDialogue originaDialogue;

		/// <summary>
		/// 右ページ移動ボタン
		/// </summary>
		[SerializeField]
		PartyScrollViewButton targetRPageButton;

		/// <summary>
		/// 左ページ移動ボタン
		/// </summary>
		[SerializeField]
		PartyScrollViewButton targetLPageButton;

		/// <summary>
		/// パーティーマネージャーインスタンス
		/// </summary>
		[SerializeField]
		PartyManager mgr;

		/// <summary>
		/// Stage counter shared across screens. It starts at 0, is set to 1 here after the banner
		/// press, and is set to 2 by SelectUnitTutorial after its Yes step. Running branches on it.
		/// </summary>
		public static int statPartyManagerTutorial = 0;

		/// <summary>
		/// Checked by Start and set only by Done, which runs when stage 0 finds the topic already
		/// read or when stage 2 ends.
		/// </summary>
		public static bool _IsDone;

		/// <summary>
		/// OptionalTutorial
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.PartyOrganization; } }

		/// <summary>
		/// クエスト前の準備画面の開始
		/// </summary>
		void Start()
		{
			// 任意チュートリアルで表示するフラグと、導入を完了しているかを見る
			if ( !_IsDone && IntroductionTutorial.IsFinished )
			{
				// 導入以降なら
				Run();
			}
			else
			{
				// 導入以前なら
				enabled = false;
				gameObject.SetActive( false );
				// Set on this skip path as well as in Done, so the flag is true whenever this
				// guide is not started. During stage 0 it is set only after the script first
				// yields.
				OrganizeDataHolder._IsStartedPartyOrganizationTutorial = true;
			}
		}

		/// <summary>
		/// チュートリアルを終了する
		/// </summary>
		void Done()
		{
			enabled = false;
			gameObject.SetActive( false );
			OrganizeDataHolder._IsStartedPartyOrganizationTutorial = true;
			_IsDone = true;
		}

		/// <summary>
		/// チュートリアルの実行部分
		/// </summary>
		protected override IEnumerator Running()
		{
			// チュートリアルの取得
			Model.Master.ParsedTutorial tutorial = null;
			bool? isFinished = null;
			OptionalTutorial.Fetch( Topic ).Then( result =>
			{
				tutorial = result;
				isFinished = OptionalTutorial.IsFinished( tutorial );
			} );
			// In stage 0 an already-read topic ends the guide here. Otherwise the read mark is
			// saved before anything is shown, so a later visit at stage 0 finds it read and calls
			// Done. Later stages skip both checks.
			while ( !isFinished.HasValue ) { yield return null; }
			// 見せるかどうか判定
			if ( statPartyManagerTutorial == 0 && isFinished.Value ) { Done(); yield break; }

			// 既読を付ける
			// ※チュートリアルの途中なら
			if ( statPartyManagerTutorial == 0 )
			{
				// 待て
				bool waiting = true;
				// 送り、送られはスキップ
				OptionalTutorial.Finish( tutorial ).Then( result => { waiting = false; return false; } );
				// 待機
				while ( waiting ) { yield return null; }
			}

			var system = TutorialSystem.Instance;

			// Locks the global menu buttons; only the end of stage 2 unlocks them.
			UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

			// Creates the navi character under refRootMiddle, builds its dialogue from
			// originaDialogue, starts it closed and idle at the local origin, and copies that
			// root's layer onto it.
			var go = PrefabFactory.create( refNaviChara, "TutorialNaviChara", refRootMiddle, false );
			var naviChara = go.GetComponent<TutorialNaviChara>();
			naviChara.CreateDialogueObject( originaDialogue );
			naviChara.CloseDialogue();
			naviChara.EndNavi();
			naviChara.transform.localPosition = new Vector3( 0.0f, 0.0f, 0.0f );
			NGUITools.SetChildLayer( go.transform, refRootMiddle.layer );

			var pointer = system.InstantiatePrefab<UIPointer>();
			// The pointer starts turned -180 degrees about Z; later Rotate calls add to this
			// angle.
			pointer.Sprite.transform.eulerAngles = new Vector3( 0.0f, 0.0f, -180.0f );
			pointer.gameObject.SetActive( false );

			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive( false );

			var commandQueue = new CommandQueue();
			Yield yielder = null;

			// The Jint engine and command queue link the script to the navi. The first callback
			// clears, closes and ends the navi dialogue. This coroutine polls yielder.IsYielded
			// before each focus step and calls yielder.Return() after pressed steps.
			var scripbelleRo = new Jint.JintEngine();
			yielder = Yield.Create( scripbelleRo, commandQueue,
				() =>
				{
					naviChara.ClearMessage();
					naviChara.CloseDialogue();
					naviChara.EndNavi();
				},
				() =>
				{
				}

			);
			// Registers a script output named Message that starts the navi message and logs it,
			// with completion reported through naviChara.IsDone.
			Output.Register( scripbelleRo, commandQueue, "Message",
				() => { return naviChara.IsDone; },
				( message ) =>
				{
					naviChara.StartMessage( message );
					Debug.Log( message );
				} );

			// ※チュートリアル１の場合のみ
			if ( statPartyManagerTutorial == 0 )
			{
				// Only stage 0 runs mainScript and only stage 2 runs mainScript2. In stage 1 no
				// script runs and no switch case matches, so the coroutine ends and the base
				// wrapper deactivates the object.
				scripbelleRo.Run( mainScript.text );
			}
			// ※チュートリアル３の場合のみ
			if ( statPartyManagerTutorial == 2 )
			{
				scripbelleRo.Run( mainScript2.text );
			}

			switch ( statPartyManagerTutorial )
			{
				case 0:
				{
					// チュートリアルのページの表示
					var popup = system.OpenTutorialPopup( Topic );
					// The navi character is made visible only once the popup has fully closed.
					popup.ClosedCompletely += () => { naviChara.gameObject.SetActive( true );};
					while ( popup.IsOpen() ) { yield return null; }

					// ナビ、ダイアログ開始
					yield return naviChara.StartNaviAndDialogue( true );

					// スクロールバー不可
					sv.enabled = false;

					// チュートリアルボタンへのオブジェクトを探す
					while ( mgr.tutorialBanner == null ) { yield return null; }

					// 演出
					{
						// Executes each queued command and plays the confirm sound from the second
						// callback. It is started rather than yielded on, so this method can poll
						// the yielder while it runs.
						IEnumerator routine = CommandQueueUpdater.Processing( commandQueue, (command) =>
						{
							command.Execute();
						},
						( command ) =>
						{
							Sound.PlaySE( "SE_UI_Menu_Fix2" );
						},
						null );

						StartCoroutine( routine );
					}

					// コマンドがReturnするまで待機
					while ( !yielder.IsYielded ) { yield return null; }

					// チュートリアル用時間停止を始める
					OrganizeDataHolder._IsStartedPartyOrganizationTutorial = true;
					// bInTutorial is true only while the banner press is awaited and is cleared
					// right after.
					OrganizeDataHolder.bInTutorial = true;

					// 優しい暗転開始
					system.StartFocus( mgr.tutorialBanner.transform, refRootMiddle.transform );
					{
						// Encloses the banner's child named Sprite - BG rather than the banner
						// root.
						var target = mgr.tutorialBanner.transform.FindChild( "Sprite - BG" ).gameObject.GetComponent<UIWidget>();

						// Depth調整
						{
							// Finds the focus overlay by its instantiated name and sets its depth
							// to 5. StartFocus must run first so that object exists; the same
							// adjustment is repeated after later StartFocus calls.
							var panel = GameObject.Find( "UIFocusPanel(Clone)" );
							panel.transform.GetComponent<UIPanel>().depth = 5;
						}

						// 囲う
						enclosure.gameObject.SetActive( true );
						enclosure.Enclose( target, 1.2f );
						// 手をだす
						pointer.gameObject.SetActive( true );
						pointer.Point( target );
					}
					pointer.TapMotion.enabled = true;

					// Depth調整
					enclosure.transform.parent = Root.transform;
					// Reparenting both helpers under Root makes them render within that root; the
					// pointer is then turned a further -180 degrees.
					pointer.transform.parent = Root.transform;
					pointer.transform.Rotate( 0.0f, 0.0f, -180.0f );

					// 送られてきた時に
					{
						bool waiting = true;
						{
							Action EndTutorialEvent = () =>
							{
								enclosure.gameObject.SetActive( false );
								pointer.gameObject.SetActive( false );
								system.EndFocus();
								waiting = false;
							};

							// The banner holds this handler only during the wait; it hides the
							// helpers, ends focus and releases the loop, and is cleared
							// afterwards.
							mgr.tutorialBanner.onTutorial = EndTutorialEvent;
						}

						// 待機(送られるまで)
						while ( waiting ) { yield return null; }
					}

					OrganizeDataHolder.bInTutorial = false;

					mgr.tutorialBanner.onTutorial = null;
					// Stage 1 belongs to SelectUnitTutorial. This branch returns without calling
					// Done, so _IsDone stays false and a later Start runs this component again.
					statPartyManagerTutorial = 1;

					// スクロールバー可
					sv.enabled = true;
				}
				break;
				// Stage 2 is entered after SelectUnitTutorial finishes its Yes step. The topic's
				// read mark is not checked here.
				case 2:
				{
					// ナビキャラ出して
					naviChara.gameObject.SetActive( true );

					// ナビ、ダイアログ開始
					yield return naviChara.StartNaviAndDialogue( true );

					{
						// 演出
						IEnumerator routine = CommandQueueUpdater.Processing( commandQueue, (command) =>
						{
							command.Execute();
						},
						( command ) =>
						{
							Sound.PlaySE( "SE_UI_Menu_Fix2" );
						},
						null );

						StartCoroutine( routine );
					}

					// コマンドがReturnするまで待機
					while ( !yielder.IsYielded ) { yield return null; }

					// 優しい暗転開始
					system.StartFocus( mgr.recommendButton.transform );
					{
						var target = mgr.recommendButton.gameObject.GetComponent<UIWidget>();

						// Depth調整
						{
							var panel = GameObject.Find( "UIFocusPanel(Clone)" );
							panel.transform.GetComponent<UIPanel>().depth = 5;
						}

						// 囲う
						enclosure.gameObject.SetActive( true );
						enclosure.Enclose( target, 1.2f );
						// 手をだす
						pointer.gameObject.SetActive( true );
						pointer.Point( target );
					}
					pointer.TapMotion.enabled = true;

					// 送られてきた時に
					{
						bool waiting = true;
						{
							Action EndTutorialEvent = () =>
							{
								enclosure.gameObject.SetActive( false );
								pointer.gameObject.SetActive( false );
								system.EndFocus();
								waiting = false;
							};

							mgr.onRecommendTutorial = EndTutorialEvent;
						}

						// 待機(送られるまで)
						while ( waiting ) { yield return null; }
					}

					mgr.onRecommendTutorial = null;


					// Android back button handling is off while the Yes press is awaited and is
					// turned back on inside that step's handler.
					Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = false;

					// 優しい暗転開始
					system.StartFocus( mgr.YesButton.transform );
					{
						var target = mgr.YesButton.GetComponent<UIWidget>();

						// 囲う
						enclosure.gameObject.SetActive( true );
						enclosure.Enclose( target, 1.2f );

						// 手をだす
						pointer.gameObject.SetActive( true );
						pointer.Point( target );
					}
					pointer.TapMotion.enabled = true;
					pointer.transform.Rotate( 0.0f, 0.0f, -180.0f );

					// 「はい」の後で使うオブジェクトを拾っておく
					var messageBox = GameObject.Find( "UIMessageBox" );

					{
						// Depth調整
						{
							var panel = GameObject.Find( "UIFocusPanel(Clone)" );
							panel.transform.GetComponent<UIPanel>().depth = 5;

							// スカウトの後ろに来てしまうので、前に出す
							NGUITools.SetLayer( panel, messageBox.layer );
							NGUITools.SetChildLayer( panel.transform, messageBox.layer );
						}

						// 送られてきた時に
						bool waiting = true;
						{
							Action EndTutorialEvent = () =>
							{
								enclosure.gameObject.SetActive( false );
								pointer.gameObject.SetActive( false );
								system.EndFocus();
								waiting = false;

								Bellero.Takamagahara.gameObject.GetComponent<Next.Android.BackButtonEventTrigger>().enabled = true;
							};

							mgr.onYesTutorial = EndTutorialEvent;
						}

						// 待機(送られるまで)
						while ( waiting ) { yield return null; }
					}

					mgr.onYesTutorial = null;

					// After each pressed target, the navi dialogue restarts and the script is
					// resumed with Return. The next target is focused only once the script yields
					// again. The same sequence follows the right and left page buttons.
					yield return naviChara.StartNaviAndDialogue( true );

					// Returnさせる
					yielder.Return();
					while ( !yielder.IsYielded ) { yield return null; }

					// 優しい暗転開始
					system.StartFocus( targetRPageButton.transform );
					{
						var target = targetRPageButton.gameObject.GetComponent<UIWidget>();

						// 囲う
						enclosure.gameObject.SetActive( true );
						enclosure.Enclose( target, 1.2f );

						// 手をだす
						pointer.gameObject.SetActive( true );
						pointer.Point( target );
					}
					pointer.TapMotion.enabled = true;
					// Rotate is relative, so the pointer angle accumulates across steps: -90 more
					// for the right page button, then 180 more for the left.
					pointer.transform.Rotate( 0.0f, 0.0f, -90.0f );

					// Depth設定
					{
						var panel = GameObject.Find( "UIFocusPanel(Clone)" );
						panel.transform.GetComponent<UIPanel>().depth = 5;
					}

					{
						bool waiting = true;
						{
							Action EndTutorialEvent = () =>
							{
								enclosure.gameObject.SetActive( false );
								pointer.gameObject.SetActive( false );
								system.EndFocus();
								waiting = false;
							};

							targetRPageButton.onPageTutorial = EndTutorialEvent;
						}

						// 待機(送られるまで)
						while ( waiting ) { yield return null; }
					}

					targetRPageButton.onPageTutorial = null;

					yield return naviChara.StartNaviAndDialogue( true );

					// Retrunさせる
					yielder.Return();
					while ( !yielder.IsYielded ) { yield return null; }

					// 優しい暗転開始
					system.StartFocus( targetLPageButton.transform );
					{
						var target = targetLPageButton.gameObject.GetComponent<UIWidget>();

						// 囲う
						enclosure.gameObject.SetActive( true );
						enclosure.Enclose( target, 1.2f );

						// 手をだす
						pointer.gameObject.SetActive( true );
						pointer.Point( target );
					}
					pointer.TapMotion.enabled = true;
					pointer.transform.Rotate( 0.0f, 0.0f, 180.0f );

					// Depth調整
					{
						var panel = GameObject.Find( "UIFocusPanel(Clone)" );
						panel.transform.GetComponent<UIPanel>().depth = 5;
					}

					{
						// 送られてきた時に
						bool waiting = true;
						{
							Action EndTutorialEvent = () =>
							{
								enclosure.gameObject.SetActive( false );
								pointer.gameObject.SetActive( false );
								system.EndFocus();
								waiting = false;
							};

							targetLPageButton.onPageTutorial = EndTutorialEvent;
						}

						// 待機(送られるまで)
						while ( waiting ) { yield return null; }
					}

					targetLPageButton.onPageTutorial = null;

					yield return naviChara.StartNaviAndDialogue( true );

					// Retrunさせる
					yielder.Return();
					// Only here, after the left page step, is the global menu unlocked and Done
					// called, which sets _IsDone.
					while ( !yielder.IsYielded ) { yield return null; }

					// Lock解除
					UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;

					// 終了
					Done();
				}
				break;
			}
		}
	}
}
