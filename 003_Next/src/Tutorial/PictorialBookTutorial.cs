/*
 * Shows the picture book explanation when the introduction is finished and _IsDone is not set. It
 * fetches the topic's record and calls Done at once if the user has already read it. Otherwise it
 * shows the popup, waits for the popup to close, saves the read mark and then calls Done.
 */
using Bellero;
using System.Collections;
using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>
	/// 初心者向けチュートリアル：図鑑
	/// </summary>
	public sealed class PictorialBookTutorial : OptionalTutorial
	{
		public static bool _IsDone;

		/// <summary>
		/// OptionalTutorial
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic { get { return Constant.OptionalTutorial.Topic.PictorialBook; } }

		/// <summary>
		/// Start
		/// </summary>
		void Start()
		{
			// 任意チュートリアルで表示するフラグと、導入を完了しているかを見る
			if ( !_IsDone && IntroductionTutorial.IsFinished )
			{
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
			while ( isFinished == null ) { yield return null; }
			// 見せるかどうか判定
			if ( isFinished.Value ) { Done(); yield break; }

			{
				// チュートリアルのページの表示
				var system = TutorialSystem.Instance;
				var popup = system.OpenTutorialPopup( Topic );
				popup.ClosedCompletely += () => { };
				while ( popup.IsOpen() ) { yield return null; }

				bool waiting = true;
				// Done runs only after Finish resolves, so leaving while the popup is open keeps
				// the topic unread and shows it again on a later Start.
				OptionalTutorial.Finish( tutorial ).Then( result => { waiting = false; return false; } );
				// 待機
				while ( waiting ) { yield return null; }
			}

			// 終了
			Done();
		}
	}
}
