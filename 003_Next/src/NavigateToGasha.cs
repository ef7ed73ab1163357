/*
 * Walks the player to the gasha button in the side menu once that feature unlocks. Running shows
 * an unlock message box and waits for it to close. It then waits until the side panel is active
 * and its one-shot tweens have stopped, and outlines the side button and points at it. The pointer
 * and enclosure are created hidden at the start, shown for this one step, and destroyed after the
 * button is clicked.
 */
using Next.Tutorial;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Next
{
	public sealed class NavigateToGasha : NavigateToUnlockedFeature
	{
		[SerializeField]
		UIButton sideButton;
		[SerializeField]
		GameObject side;

		public override Constant.OptionalTutorial.Topic Feature
		{
			get { return Constant.OptionalTutorial.Topic.Gasha; }
		}

		protected override IEnumerator Running()
		{
			var system = TutorialSystem.Instance;
			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.gameObject.SetActive(false);
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

			// ガチャ機能解放メッセージ
			var popup = UIMessageBox.Instance;
			popup.Ok("Label_UnlockFeature_UnlockMessage", "Label_UnlockFeature_GashaUnlocked_Message", "Label_MessageBox_Ok");
			while (popup.IsOpen())
			{
				yield return null;
			}

			// Turns the pointer a quarter turn about z before it is aimed at the side button.
			pointer.transform.localRotation = Quaternion.Euler(0, 0, -90);

			system.Block();

			// サイドメニューが表示されるまで
			while (!side.activeSelf)
			{
				yield return null;
			}

			// アニメーションが再生中は待機
			while (side.GetComponentsInChildren<UITweener>()
				.Where(x => x.style == UITweener.Style.Once)
				.Any(x => x.enabled))
			{
				yield return null;
			}

			system.Unblock();

			{
				var button = sideButton;
				system.StartFocus(button.transform);
				var target = button.GetComponent<UIWidget>();
				enclosure.gameObject.SetActive(true);
				enclosure.Enclose(target, 1.2f);
				pointer.gameObject.SetActive(true);
				pointer.Point(target);
				pointer.TapMotion.enabled = true;
				var isClicked = false;
				button.HookOnClick(() =>
				{
					enclosure.gameObject.SetActive(false);
					pointer.gameObject.SetActive(false);
					system.EndFocus();
					isClicked = true;
					return true;
				});
				while (!isClicked)
				{
					yield return null;
				}
			}

			// Unity's overloaded null check skips objects that were already destroyed elsewhere.
			if (pointer != null)
			{
				Destroy(pointer.gameObject);
			}

			if (enclosure != null)
			{
				Destroy(enclosure.gameObject);
			}
		}
	}
}
