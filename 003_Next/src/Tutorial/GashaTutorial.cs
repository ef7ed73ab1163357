/*
 * Runs the gasha optional tutorial through the base class's Run. Start launches it only when the
 * introduction tutorial has finished and no instance has completed yet; otherwise it disables the
 * component and hides its GameObject. Running waits on ShowTopicOnce and then calls Done, which
 * hides the object the same way and sets the static _IsDone flag.
 */
namespace Next.Tutorial
{
	using static Constant;
	using Jint;
	using Model;
	using Model.Master;  // ParsedTutorial
	using Network;
	using Next.TheaterScript.Engine;
	using System.Linq;  // .Any()
	using Bellero;  // as_promise()
	using TheaterScript;
	using TheaterScript.Commands;
	using UnityEngine;
	using Utils;

	// チュートリアル・ガシャ

	public class GashaTutorial : OptionalTutorial
	{
		[SerializeField] GameObject refNaviChara;
		[SerializeField] GameObject refRoot;
		[SerializeField] UIGuideDialogue refDialogue;
		[SerializeField] UIScrollView targetScrollView;
		[SerializeField] UIGashaConfirmBox refGashaConfirmBox;
		[SerializeField] UIButton gashaConfirmYesButton;
		[SerializeField] UIButton gashaResultRetryButton;
		[SerializeField] UIButton gashaResultDecideButton;
		[SerializeField]
		UIPanel panelForBlackout;
		[SerializeField][Tooltip("チュートリアルスクリプト")]
		TextAsset mainScript;
		[SerializeField][Tooltip("チュートリアルスクリプト")]
		TextAsset mainScript2;
		[SerializeField][Tooltip("チュートリアルスクリプト")]
		TextAsset mainScript3;
		/// <summary>
		/// Static, so it is shared by every GashaTutorial instance and keeps its value across scene
		/// changes; once it is true, Start skips the tutorial.
		/// </summary>
		public static bool _IsDone;

		void Start ()
		{
			// ゲーム説明（イントロ）チュートリアルが終了していれば起動する。

			if (!GashaTutorial._IsDone && IntroductionTutorial.IsFinished)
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

			GashaTutorial._IsDone = true;
		}

		/// <summary>
		/// Shows the topic's explanation unless it has been read, then records it as read.
		/// </summary>
		protected override System.Collections.IEnumerator Running()
		{
			yield return ShowTopicOnce();
			// Done comes last because deactivating the GameObject stops coroutines on it.
			Done();
		}

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.Gasha;
			}
		}
	}
}
