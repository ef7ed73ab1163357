/*
 * Guides the player through two taps for a topic chosen in the inspector: first the side button,
 * then the button on the detail panel that opens. Each step waits, between Block and Unblock
 * calls, until its panel is active and no enabled one-shot tweener is left under it. It then
 * focuses the button, outlines it and points at it. One pointer and one enclosure serve both
 * steps. The click hook hides them and ends focus, and both are destroyed after the second click.
 */
using Next.Tutorial;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Next
{
	public sealed class NavigateToGlobalMenuSideDetailButton : NavigateToUnlockedFeature
	{
		[SerializeField]
		Constant.OptionalTutorial.Topic feature;
		[SerializeField]
		UIButton sideButton;
		[SerializeField]
		GameObject side;
		[SerializeField]
		UIButton sideDetailButton;
		[SerializeField]
		GameObject sideDetail;

		public override Constant.OptionalTutorial.Topic Feature
		{
			// Returns the serialized topic, so this one component type serves different features.
			get { return this.feature; }
		}

		protected override IEnumerator Running()
		{
			var system = TutorialSystem.Instance;
			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.gameObject.SetActive(false);
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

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

			// Reached once the panel is active and no enabled Once tweener is found under it;
			// GetComponentsInChildren skips inactive children, and NGUI disables a Once tweener
			// when it finishes.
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

			// Blocks again while the detail panel opened by the first click appears and settles.
			system.Block();

			// サイドメニューが表示されるまで
			while (!sideDetail.activeSelf)
			{
				yield return null;
			}

			// アニメーションが再生中は待機
			while (sideDetail.GetComponentsInChildren<UITweener>()
				.Where(x => x.style == UITweener.Style.Once)
				.Any(x => x.enabled))
			{
				yield return null;
			}

			system.Unblock();

			{
				var button = sideDetailButton;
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
