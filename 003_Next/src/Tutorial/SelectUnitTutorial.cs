/*
 * Handles stage 1 of the party organization guide on the unit selection screen and acts only when
 * PartyOrganizationTutorial.statPartyManagerTutorial is 1. It locks scrolling and the global menu,
 * waits for the manager to prepare its rarest thumbnail, and focuses and points at it until the
 * thumbnail's onTutorial handler runs. It then highlights the YesButton object until onYesTap
 * invokes the stored handler, and advances the shared stage to 2. Its Topic is None, and it
 * neither fetches nor marks any topic.
 */
using System;
using System.Collections;
using UnityEngine;

namespace Next.Tutorial
{
	public sealed class SelectUnitTutorial : OptionalTutorial
	{
		/// <summary>
		/// ユニット選択画面のマネージャー
		/// </summary>
		[SerializeField]
		UnitSelectManager mgr;

		/// <summary>
		/// Mask開閉用のルートに使うアレ
		/// </summary>
		[SerializeField]
		GameObject Root;

		/// <summary>
		/// 最上位の2dスプライト表示を出しているルート
		/// </summary>
		[SerializeField]
		GameObject Root2dMiddle;

		/// <summary>
		/// スクロールビューインスタンス
		/// </summary>
		[SerializeField]
		UIScrollView sv;

		/// <summary>
		/// 「はい」期待
		/// </summary>
		Action onYesButton = null;

		/// <summary>
		/// Checked by Start and onYesTap and set only by Done.
		/// </summary>
		public static bool _IsDone;

		/// <summary>
		/// Start
		/// </summary>
		void Start()
		{
			// 任意チュートリアルで表示するフラグと、導入を完了しているかを見る
			if ( !_IsDone && IntroductionTutorial.IsFinished )
			{
				// 実行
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
			_IsDone = true;
		}

		/// <summary>
		/// OptionalTutorial
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.None; } }

		/// <summary>
		/// 実行部分
		/// </summary>
		/// <returns>The running.</returns>
		protected override IEnumerator Running()
		{
			// In any other stage the coroutine ends immediately and the base wrapper deactivates
			// the object.
			if ( PartyOrganizationTutorial.statPartyManagerTutorial == 1 )
			{
				var system = TutorialSystem.Instance;

				sv.enabled = false;

				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;

				var pointer = system.InstantiatePrefab<UIPointer>();
				pointer.Sprite.transform.eulerAngles = new Vector3( 0.0f, 0.0f, -180.0f );
				pointer.gameObject.SetActive( false );

				var enclosure = system.InstantiatePrefab<UIEnclosure>();
				enclosure.gameObject.SetActive( false );

				OrganizeDataHolder.bInTutorial = true;

				// クッション
				TutorialSystemExtensions.Block( system );
				// Input stays blocked from before this one-frame pause until getMostRareThumbnail
				// has finished, so focus starts only once thumbMostRare is ready.
				yield return null;

				yield return StartCoroutine( mgr.getMostRareThumbnail() );

				// 全部表示されてから諸々する
				TutorialSystemExtensions.Unblock( system );

				// 優しい暗転開始
				system.StartFocus( mgr.thumbMostRare.transform, Root2dMiddle.transform );
				{
					var target = mgr.thumbMostRare.gameObject.GetComponent<UIWidget>();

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
				pointer.transform.parent = Root.transform;

				// 送られてきた時に
				{
					bool waiting = true;
					{
						Action EndTutorialEvent = () =>
						{
							// This handler leaves the enclosure and pointer visible because they
							// are re-aimed at the Yes button next.
							system.EndFocus();
							waiting = false;
						};
						mgr.thumbMostRare.onTutorial = EndTutorialEvent;
					}

					// 待機(送られるまで)
					while ( waiting ) { yield return null; }
				}

				mgr.thumbMostRare.onTutorial = null;

				// Looked up by name after the thumbnail press, so the Yes button must exist by
				// then.
				var goYes = GameObject.Find( "YesButton" );

				// 優しい暗転開始
				system.StartFocus( goYes.transform );
				{
					var target = goYes.GetComponent<UIWidget>();

					// 囲う
					enclosure.gameObject.SetActive( true );
					enclosure.Enclose( target, 1.2f );

					// 手をだす
					pointer.gameObject.SetActive( true );
					pointer.Point( target );
				}
				pointer.TapMotion.enabled = true;
				pointer.transform.Rotate( 0.0f, 0.0f, 0.0f );

				{
					bool waiting = true;
					{
						Action EndTutorialEvent = () =>
						{
							enclosure.gameObject.SetActive( false );
							pointer.gameObject.SetActive( false );
							system.EndFocus();
							OrganizeDataHolder.bInTutorial = false;

							waiting = false;
						};

						// Stored rather than attached to the button; it runs only when onYesTap is
						// called.
						onYesButton = EndTutorialEvent;
					}

					// 待機(送られるまで)
					while ( waiting ) { yield return null; }
				}

				// スカウト終わったら次へ
				PartyOrganizationTutorial.statPartyManagerTutorial = 2;

				// Scrolling is re-enabled, but the global menu stays locked until
				// PartyOrganizationTutorial finishes stage 2.
				sv.enabled = true;
			}
		}

		/// <summary>
		/// UnitSelectManager.OnYesButton
		/// </summary>
		public void onYesTap()
		{
			// Does nothing once _IsDone is set or before the Yes handler has been stored.
			if ( !_IsDone )
			{
				if ( onYesButton != null )
				{
					onYesButton();
				}
			}
		}
	}
}
