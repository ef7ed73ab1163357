/*
 * Introduces unit fusion with a guide character, then leads the player through the side button and
 * the side detail button. Running clones the guide prefab under naviCharaRoot and resets it. While
 * blocked, it plays the guide's entrance, dialogue opening and delay. It then shows each localized
 * message paragraph and closes the guide before a message box. The side-menu steps reuse one
 * pointer and one enclosure, and the pointer, enclosure and guide are destroyed after the second
 * click.
 */
using Next.Tutorial;
using System.Collections;
using System.Linq;
using UnityEngine;

namespace Next
{
	public sealed class NavigateToUnitFusion : NavigateToUnlockedFeature
	{
		[SerializeField]
		GameObject originalNaviChara;
		[SerializeField]
		GameObject naviCharaRoot;
		[SerializeField]
		UIGuideDialogue originaDialogue;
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
			get { return Constant.OptionalTutorial.Topic.UnitFusion; }
		}

		protected override IEnumerator Running()
		{
			var system = TutorialSystem.Instance;
			var pointer = system.InstantiatePrefab<UIPointer>();
			pointer.gameObject.SetActive(false);
			var enclosure = system.InstantiatePrefab<UIEnclosure>();
			enclosure.gameObject.SetActive(false);

			var naviToRoot = naviCharaRoot;
			// The clone gets a dialogue built from originaDialogue; CloseDialogue and EndNavi are
			// called at once, before StartNavi later plays the entrance.
			var naviChara = PrefabFactory.create(originalNaviChara, null, naviToRoot).GetComponent<TutorialNaviChara>();
			naviChara.CreateDialogueObject(originaDialogue);
			naviChara.CloseDialogue();
			naviChara.EndNavi();
			// Passing true includes inactive children, so every tweener on the clone is rewound to
			// factor 0.
			foreach (var tweener in naviChara.GetComponentsInChildren<UITweener>(true))
			{
				tweener.tweenFactor = 0.0f;
			}
			var naviCharaTransform = naviChara.transform;
			// Puts the clone and all its children on naviCharaRoot's layer.
			NGUITools.SetChildLayer(naviCharaTransform, naviCharaRoot.layer);

			system.Block();

			naviChara.StartNavi();
			while (naviChara.isPlayingNaviTweeners())
			{
				yield return null;
			}

			naviChara.OpenDialogue();
			while (naviChara.isPlayingDialogueTweeners())
			{
				yield return null;
			}

			naviChara.changingDialogueAlpha();

			naviChara.StartDelay();
			while (naviChara.IsDelay)
			{
				yield return null;
			}

			system.Unblock();

			// Each pair of newlines becomes a tab and the text is split on tabs. So A, two
			// newlines, B, newline, C gives the messages A and B-newline-C. A tab already in the
			// text would split too.
			var messages = Localization.Get("Label_UnlockFeature_UnitFusionUnlocked")
				.Replace("\n\n", "\t").Split('\t');
			foreach (var message in messages)
			{
				naviChara.StartMessage(message);
				// Each message stays until IsDone before the next one starts.
				while (!naviChara.IsDone)
				{
					yield return null;
				}
			}
			// Closing the guide isn't waited on; the message box opens at once.
			naviChara.CloseDialogue();
			naviChara.EndNavi();

			var popup = UIMessageBox.Instance;
			popup.Ok(string.Empty, "Label_UnlockFeature_UnitFusionUnlocked_Message", "Label_MessageBox_Ok");
			while (popup.IsOpen())
			{
				yield return null;
			}

			pointer.transform.localRotation = Quaternion.Euler(0, 0, -90);

			// From here the two side-menu steps run as in the side detail navigation, with the
			// pointer turned first.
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

			// Blocks again while the detail panel opened by the first click appears and its
			// one-shot tweens finish.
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

			if (naviChara != null)
			{
				Destroy(naviChara.gameObject);
			}
		}
	}
}
