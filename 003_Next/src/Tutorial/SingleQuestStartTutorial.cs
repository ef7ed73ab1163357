/*
 * Guides the player to the quest start button, once per run of the app and only after the
 * introduction tutorial. Running fetches the tutorial record and ends at once if that record is
 * finished. Otherwise it keeps the start button disabled while a Jint script drives the guide
 * dialogue, then blacks out the screen, points at the button and waits for a tap. After the tap it
 * resumes the script and waits for the command queue to drain. It then awaits finishing the
 * record, and only then runs the button's own onClick handlers before calling Done.
 */
using static Constant;
using Next.TheaterScript.Commands;
using Next.TheaterScript.Engine;
using System.Collections;
using Bellero;
using UnityEngine;

namespace Next.Tutorial
{
	public class SingleQuestStartTutorial : OptionalTutorial
	{
		[SerializeField]
		[Tooltip("クエスト開始ボタン")]
		private UIButton questStartButton;

		[SerializeField]
		[Tooltip("スクロールビュー以外の場所を暗転するためのパネル")]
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
			if (!SingleQuestStartTutorial._IsDone && IntroductionTutorial.IsFinished)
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
			SingleQuestStartTutorial._IsDone = true;
		}

		protected override global::System.Collections.IEnumerator Running()
		{
			Model.Master.ParsedTutorial tutorial = null;
			bool? isFinished = default(bool?);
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
				// Disabled so the button cannot be pressed while the opening dialogue runs; it is
				// re-enabled once the script yields.
				this.questStartButton.enabled = false;
				UniqueComponent<UIGlobalMenu>.Instance.IsLockButton = true;
				TutorialSystem system = TutorialSystem.Instance;
				UIPointer pointer = system.InstantiatePrefab<UIPointer>();
				// The pointer sprite is turned 180 degrees for this button.
				pointer.Sprite.transform.eulerAngles = new Vector3(0f, 0f, 180f);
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
					// guideMessage.EndMessage gets the opposite.
					bool result = this.guideMessage.MessageLabel.processedText == message;
					this.guideMessage.EndMessage(!result);
					return result;
				};
				CommandQueue commandQueue = new CommandQueue();
				Next.TheaterScript.Commands.Yield yielder = null;
				global::Jint.JintEngine scripbelleRo = new global::Jint.JintEngine();
				yielder = Next.TheaterScript.Commands.Yield.Create(scripbelleRo, commandQueue, delegate
				{
				}, delegate
				{
				});
				Output.Register(scripbelleRo, commandQueue, "Message", () => dialogueInput.IsDone, delegate(string message)
				{
					dialogueInput.Message = message;
				});
				scripbelleRo.Run(this.mainScript.text);
				IEnumerator routine = CommandQueueUpdater.Processing(commandQueue, delegate(ICommand command)
				{
					command.Execute();
				}, delegate(ICommand command)
				{
				}, null);
				base.StartCoroutine(routine);
				// The script's Yield command stops it here until yielder.Return is called after
				// the tap.
				while (!yielder.IsYielded)
				{
					yield return null;
				}
				this.questStartButton.enabled = true;
				system.StartBlackout(this.panelForBlackout);
				// Waits until the re-enabled button is active in the hierarchy, and then one more
				// frame, before hooking and focusing it.
				while (!this.questStartButton.isActiveAndEnabled)
				{
					yield return null;
				}
				yield return null;
				bool waiting = true;
				// The hook hides the pointer and enclosure, ends the focus and releases the wait;
				// it returns false, unlike the assistant tutorial's hook.
				this.questStartButton.HookOnClick(delegate
				{
					enclosure.gameObject.SetActive(false);
					pointer.gameObject.SetActive(false);
					system.EndFocus();
					waiting = false;
					return false;
				});
				system.StartFocus(this.questStartButton.transform);
				UIWidget target = this.questStartButton.GetComponent<UIWidget>();
				enclosure.gameObject.SetActive(true);
				enclosure.Enclose(target, 1f);
				pointer.gameObject.SetActive(true);
				pointer.Point(target);
				pointer.TapMotion.enabled = true;
				while (waiting)
				{
					yield return null;
				}
				// Resumes the paused script; the loop then waits until the remaining queued
				// commands have run.
				yielder.Return();
				while (commandQueue.IsRunning)
				{
					yield return null;
				}
				// Disabled again so it cannot be pressed while the finish call is pending.
				this.questStartButton.enabled = false;
				// The switcher is held for the whole finish wait and disposed when the block
				// exits.
				using (new Utils.ViewerSwitcher(UniqueComponent<gv>.Instance.InvisibleGlobalFilter, true))
				{
					bool waiting2 = true;
					OptionalTutorial.Finish(tutorial).Then(delegate
					{
						waiting2 = false;
						return false;
					});
					while (waiting2)
					{
						yield return null;
					}
				}
				// The button's onClick delegates are run here by hand, so its normal action
				// happens only after the tutorial is recorded as finished.
				EventDelegate.Execute(this.questStartButton.onClick);
				this.Done();
			}
		}
	}
}
