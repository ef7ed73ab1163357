/*
 * Guides the player, once per run of the process, to tap the quest button on the home screen after
 * the introduction tutorial has finished. Start either runs the tutorial or hides the object.
 * Running fetches the tutorial record and skips if it is already finished. Otherwise it waits for
 * the button, highlights it with an enclosure and a pointer, and waits for a click before
 * destroying both overlays.
 */
using System.Collections;
using UnityEngine;
using System;
using Bellero;

namespace Next.Tutorial
{
	public class HomeToSingleQuestChoiceTutorial : OptionalTutorial
	{
		[SerializeField, Tooltip("クエストボタン")]
		UIButton QuestButton;

		/// <summary>
		/// Static, so once Done sets it, later instances hide themselves in Start.
		/// </summary>
		public static bool _IsDone = false;

		public override Constant.OptionalTutorial.Topic Topic
		{
			get { return Constant.OptionalTutorial.Topic.SingleQuest; }
		}

		void Start()
		{
			if (!_IsDone && IntroductionTutorial.IsFinished)
			{
				Run();
			}
			else
			{
				enabled = false;
				gameObject.SetActive(false);
			}
		}

		void Done()
		{
			enabled = false;
			gameObject.SetActive(false);

			_IsDone = true;
		}

		protected override IEnumerator Running()
		{
			// 各種データ取得
			Model.Master.ParsedTutorial tutorial = null;
			var system = TutorialSystem.Instance;
			// Input stays blocked through the fetch and the wait for the button; both the skip
			// path and the main path unblock.
			system.Block();
			// Stays null until the fetch callback runs, so the loop below polls once per frame.
			bool? isFinished = null;
			OptionalTutorial.Fetch(Topic)
				.Then(_ =>
				{
					tutorial = _;
					isFinished = OptionalTutorial.IsFinished(tutorial);
				});
			while (!isFinished.HasValue) { yield return null; }
			if (isFinished.Value)
			{
				system.Unblock();
				Done();
				yield break;
			}

			yield return new WaitForSeconds(0.1f);

			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.gameObject.SetActive(false);
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

			// 指定箇所が表示されるまで待機
			while (!QuestButton.isActiveAndEnabled) { yield return null; }

			system.Unblock();

			// 強調表示と指差しの表示
			system.StartFocus(QuestButton.transform);
			var target = QuestButton.GetComponent<UIWidget>();
			enclosure.gameObject.SetActive(true);
			enclosure.Enclose(target, 1.2f);
			// Turns the pointer 180 degrees about the z axis before it points at the button.
			pointer.transform.Rotate(0f, 0f, -180f);
			pointer.gameObject.SetActive(true);
			pointer.Point(target);
			pointer.TapMotion.enabled = true;
			var waiting = true;
			// The click hides both overlays and ends the focus before releasing the wait loop.
			UIEventHook.HookOnClick(QuestButton, () =>
			{
				enclosure.gameObject.SetActive(false);
				pointer.gameObject.SetActive(false);
				system.EndFocus();
				waiting = false;

				return true;
			}, true);
			while (waiting) { yield return null; }

			// ゲームオブジェクトを削除して
			if (pointer != null)
				UnityEngine.Object.Destroy(pointer.gameObject);
			if (enclosure != null)
				UnityEngine.Object.Destroy(enclosure.gameObject);
		}
	}
}
