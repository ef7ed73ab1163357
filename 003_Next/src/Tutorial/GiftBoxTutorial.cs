/*
 * Shows the gift-box topic popup unless it has already been read. Start runs the coroutine only
 * once the introduction tutorial has finished. Running polls for the Fetch result and calls Done
 * at once if the topic is finished. Otherwise it opens the popup through TutorialSystem, waits for
 * it to close, then waits on Finish before calling Done.
 */
namespace Next.Tutorial
{
	using static Constant;
	using Model;
	using Model.Master;  // ParsedTutorial
	using System.Collections;
	using System.Collections.Generic;
	using Bellero;
	using UnityEngine;

	// プレゼントボックス・シーン

	internal sealed class GiftBoxTutorial : OptionalTutorial
	{
		/// <summary>
		/// Static and shared by all instances; Done sets it so that later Start calls take the
		/// disabling branch.
		/// </summary>
		public static bool IsDone;

		void Start ()
		{
			// ゲーム説明（イントロ）チュートリアルが終了していれば起動する。

			if (!IsDone && IntroductionTutorial.IsFinished)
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

			IsDone = true;
		}

		protected override IEnumerator Running ()
		{
			ParsedTutorial tutorial = null;
			bool? isFinished = null;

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

			TutorialSystem system = TutorialSystem.Instance;
			UITutorialPopup popup = system.OpenTutorialPopup(this.Topic);
			popup.ClosedCompletely += () => { };

			while (popup.IsOpen())
			{
				// 導入ポップアップが閉じられるまで待つ。
				yield return null;
			}


			// チュートリアルの状況保存通知。

			bool waiting = true;

			// The Then callback clears waiting, which releases the loop below; Done is called only
			// afterwards because hiding the GameObject would stop this coroutine.
			OptionalTutorial.Finish(tutorial).Then(result =>
			{
				waiting = false;
				return waiting;
			}
			);

			while (waiting)
			{
				yield return null;
			}

			this.Done();
		}

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.GiftBox;
			}
		}
	}
}
