/*
 * Runs the friend-screen optional tutorial through the base class's Run. Start launches it only
 * when the introduction tutorial has finished and no instance has completed yet. Awake also hooks
 * the friend tab so that each click calls Run. Running waits on ShowTopicOnce and then calls Done,
 * which hides the object and sets the static _IsDone flag that sends every later Start down the
 * disabling branch.
 */
namespace Next.Tutorial
{
	using static Constant;
	using Jint;
	using Model;
	using Model.Master;  // ParsedTutorial
	using Network;
	using System.Linq;  // .Any()
	using Bellero;  // as_promise()
	using TheaterScript;
	using TheaterScript.Commands;
	using TheaterScript.Engine;
	using UnityEngine;
	using Utils;

	public class FriendTutorial : OptionalTutorial
	{
		[SerializeField] UIButton friendTab;
		[SerializeField] GameObject refNaviChara;
		[SerializeField] GameObject refRoot;
		[SerializeField] UIGuideDialogue refDialogue;
		[SerializeField] UIScrollView targetScrollView;
		[SerializeField] UIWidget stampSelect;
		[SerializeField] UIButton[] stampButtons;
		[SerializeField] UISprite commentInputSprite;
		[SerializeField] UILabel commentInput;
		[SerializeField] string keyForNormalMessage;
		[SerializeField] string keyForDefaultInput;
		[SerializeField]
		UIButton greetingButton;
		[SerializeField]
		UIPanel panelForBlackout;
		[SerializeField][Tooltip("チュートリアルスクリプト")]
		TextAsset mainScript;
		public static bool _IsDone;

		void Awake ()
		{
			// The click handler calls Run without checking _IsDone, so a tab click starts the
			// coroutine even after completion.
			UIEventHook.HookOnClick(this.friendTab, () =>
			{
				this.Run();
				return true;
			}, true);
		}

		void Start ()
		{
			// ゲーム説明（イントロ）チュートリアルが終了していれば起動する。

			if (!FriendTutorial._IsDone && IntroductionTutorial.IsFinished)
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

			FriendTutorial._IsDone = true;
		}

		/// <summary>
		/// Shows the topic's explanation unless it has been read, then records it as read.
		/// </summary>
		protected override System.Collections.IEnumerator Running()
		{
			yield return ShowTopicOnce();
			// Done comes after the wait because deactivating the GameObject stops coroutines
			// running on it.
			Done();
		}

		/// <summary>
		/// 自身のチュートリアル定義を参照できます。
		/// </summary>
		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.Friend;
			}
		}
	}
}
