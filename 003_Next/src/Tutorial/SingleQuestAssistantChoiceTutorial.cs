/*
 * Guides the player to tap an assistant item in a scroll view, once per run of the app and only
 * after the introduction tutorial. Running first fetches the tutorial record and stops at once if
 * that record is already finished. Otherwise a Jint script drives a guide dialogue through Message
 * commands, and the coroutine waits for the script to yield. It then highlights the first
 * assistant item and waits for a tap on its button. Finishing the record is awaited before Done
 * disables the object and sets the static _IsDone flag, so later instances turn themselves off in
 * Start.
 */
using static Constant;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using System.Linq;
using Bellero;
using UnityEngine;

namespace Next.Tutorial
{
	internal sealed class SingleQuestAssistantChoiceTutorial : OptionalTutorial
	{
		[SerializeField]
		private UIScrollView targetScrollView;

		[SerializeField]
		private UIPanel panelForBlackout;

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
		/// Static, so one completion stops this tutorial for every later instance in the same run
		/// of the app.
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
			if (!SingleQuestAssistantChoiceTutorial._IsDone && IntroductionTutorial.IsFinished)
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
			SingleQuestAssistantChoiceTutorial._IsDone = true;
		}

		protected override global::System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			bool? isFinished = default(bool?);
			// The callback fills both captured locals; isFinished stays null until it runs, and
			// that null is what the wait loop below polls for.
			OptionalTutorial.Fetch(this.Topic).Then(delegate(Model.Master.ParsedTutorial result)
			{
				tutorial = result;
				isFinished = new bool?(OptionalTutorial.IsFinished(tutorial));
			});
			while (!isFinished.HasValue)
			{
				yield return null;
			}
			if (isFinished.Value)
			{
				this.Done();
			}
			else
			{
				// The global menu stays locked from here until the assistant button has been
				// tapped.
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;
				TutorialSystem system = TutorialSystem.Instance;
				// Pointer and enclosure are created hidden and shown only once the target item
				// exists.
				UIPointer pointer = system.InstantiatePrefab<UIPointer>();
				pointer.gameObject.SetActive(false);
				UIEnclosure enclosure = system.InstantiatePrefab<UIEnclosure>();
				enclosure.gameObject.SetActive(false);
				UIGuideDialogueInput dialogueInput = null;
				GameObject go = PrefabFactory.create(this.refGuideDialogueInput, "GuideDialogueInput", this.refRoot, true);
				go.transform.localPosition = new Vector3(0f, 0f, 0f);
				NGUITools.SetChildLayer(go.transform, this.refRoot.layer);
				dialogueInput = go.GetComponentInChildren<UIGuideDialogueInput>();
				dialogueInput.SetMessage += delegate(string message)
				{
					this.guideMessage.MessageType = UIQuestGuideMessage.MessageTypeEnum.Dialogue;
					this.guideMessage.StartMessage(message);
				};
				dialogueInput.EndMessage += delegate(string message)
				{
					// result is true when the label already shows exactly the message, and
					// guideMessage.EndMessage receives the opposite: a label showing the full
					// message gives result true and EndMessage(false).
					bool result = this.guideMessage.MessageLabel.processedText == message;
					this.guideMessage.EndMessage(!result);
					return result;
				};
				CommandQueue commandQueue = new CommandQueue();
				Next.TheaterScript.Commands.Yield yielder = null;
				global::Jint.JintEngine scripbelleRo = new global::Jint.JintEngine();
				// The Yield command lets the script pause; its IsYielded flag is what the loop
				// below waits on, and both callbacks are empty.
				yielder = Next.TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue, delegate
				{
				}, delegate
				{
				});
				// Script calls to Message write the dialogue text, with dialogueInput.IsDone
				// passed as the completion check.
				Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, delegate(string message)
				{
					dialogueInput.Message = message;
				});
				scripbelleRo.Run(this.mainScript.text);
				// Each queued command is executed by a separate coroutine, so the script's
				// dialogue keeps running while this coroutine waits.
				global::System.Collections.IEnumerator routine = CommandQueueUpdater.Processing(commandQueue, delegate(ICommand command)
				{
					command.Execute();
				}, delegate(ICommand command)
				{
				}, null);
				base.StartCoroutine(routine);
				while (!yielder.IsYielded)
				{
					yield return null;
				}
				UIPanel scrollViewPanel = this.targetScrollView.GetComponent<UIPanel>();
				UIAssistantItem currentItem = null;
				// Polls every frame until an item shows up; because the yield follows the lookup,
				// at least one frame passes even when an item is already there.
				while (currentItem == null)
				{
					currentItem = this.targetScrollView.GetComponentInChildren<UIAssistantItem>();
					yield return null;
				}
				system.StartFocus(currentItem.transform, this.panelForBlackout.transform);
				UITexture leaderIcon = currentItem.GetComponentInChildren<UITexture>();
				Collider2D iconCollider = leaderIcon.GetComponent<Collider2D>();
				// Turning off the leader icon's collider keeps taps from reaching the icon while
				// the button is highlighted.
				iconCollider.enabled = false;
				UIButton targetButton = currentItem.GetComponentInChildren<UIButton>();
				UIWidget target = targetButton.GetComponent<UIWidget>();
				enclosure.gameObject.SetActive(true);
				enclosure.Enclose(target, 1f);
				pointer.gameObject.SetActive(true);
				pointer.Point(target);
				pointer.TapMotion.enabled = true;
				// The scroll view is frozen so the highlighted item stays under the pointer and
				// enclosure; the click hook turns it back on.
				this.targetScrollView.enabled = false;
				UIButton button = currentItem.GetComponentsInChildren<UIButton>().First();
				bool waiting = true;
				// The hook ends the focus, restores scrolling and releases the wait loop below.
				button.HookOnClick(delegate
				{
					system.EndFocus();
					this.targetScrollView.enabled = true;
					waiting = false;
					return true;
				});
				while (waiting)
				{
					yield return null;
				}
				pointer.gameObject.SetActive(false);
				enclosure.gameObject.SetActive(false);
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = false;
				bool finishing = true;
				// Done runs only after the finish callback has fired.
				OptionalTutorial.Finish(tutorial).Then(delegate
				{
					finishing = false;
				});
				while (finishing)
				{
					yield return null;
				}
				this.Done();
			}
		}
	}
}
