/*
 * Runs the single quest topic's optional tutorial once per run of the app. Start runs it only if
 * the static _IsDone flag is unset and the introduction tutorial has finished, and otherwise
 * disables the object. Running waits on the base ShowTopicOnce, then Done disables the object and
 * sets the flag so that later instances skip it.
 */
using static Constant;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using UnityEngine;

namespace Next.Tutorial
{
	public class SingleQuestChoiceTutorial : OptionalTutorial
	{
		[SerializeField]
		[Tooltip("ひとりでクエストボタン")]
		private UIButton singleQuestButton;

		[SerializeField]
		private UIScrollView targetScrollView;

		[SerializeField]
		[Tooltip("スクロールビュー以外の場所を暗転するためのパネル")]
		private UIPanel panelForBlackout;

		[SerializeField]
		private QuestGuide questGuide;

		[SerializeField]
		private UIQuestGuideMessage guideMessage;

		[SerializeField]
		private GameObject refGuideDialogueInput;

		[SerializeField]
		private GameObject refRoot;

		[SerializeField]
		[Tooltip("チュートリアルスクリプト")]
		private TextAsset mainScript;

		/// <summary>
		/// Static, and separate from the other tutorials' flags, including the flags of tutorials
		/// that return the same Topic.
		/// </summary>
		public static bool _IsDone;

		public override Constant.OptionalTutorial.Topic Topic
		{
			get
			{
				return Constant.OptionalTutorial.Topic.SingleQuest;
			}
		}

		private void Start()
		{
			if (!SingleQuestChoiceTutorial._IsDone && IntroductionTutorial.IsFinished)
			{
				this.Run();
			}
			else
			{
				base.enabled = false;
				base.gameObject.SetActive(false);
			}
		}

		private void Done()
		{
			base.enabled = false;
			base.gameObject.SetActive(false);
			SingleQuestChoiceTutorial._IsDone = true;
		}

		/// <summary>
		/// Shows the topic's explanation unless it has been read, then records it as read.
		/// </summary>
		protected override System.Collections.IEnumerator Running()
		{
			yield return ShowTopicOnce();
			Done();
		}
	}
}
