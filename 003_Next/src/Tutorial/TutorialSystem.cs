using System;
using System.Collections.Generic;
using Bellero.Yatagarasu;
using Next.Tutorial;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The tutorials' overlay, one for the running game (made on first use). Tutorial parts
	/// (pointer, enclosure, popups, guide) are made on its foreground panel. StartFocus darkens
	/// the screen with a mask that leaves the target to be tapped, EndFocus takes the mask away;
	/// while blocked, a screen-wide blocker takes every tap.
	/// </summary>
	public class TutorialSystem : MonoBehaviour
	{
		private static TutorialSystem instance;

		[SerializeField]
		private GameObject focusMask;

		[SerializeField]
		private GameObject blocker;

		private readonly Dictionary<int, UIPanel> foregroundPanels = new Dictionary<int, UIPanel>();

		public static TutorialSystem Instance
		{
			get
			{
				if (instance == null)
				{
					PrefabFactory.create("Tutorial/TutorialSystem", "TutorialSystem");
				}
				return instance;
			}
		}

		/// <summary>The target left uncovered by the focus mask; null while nothing is focused.</summary>
		public Transform FocusTarget { get; private set; }

		public bool IsBlocked
		{
			get { return blocker.activeSelf; }
			set { blocker.SetActive(value); }
		}

		private void Awake()
		{
			instance = this;
			if (focusMask == null)
			{
				focusMask = AddChild("UIFocusPanel", GetForegroundPanel(gameObject.layer).gameObject);
				focusMask.AddComponent<UISprite>();
				blocker = AddChild("Blocker", GetForegroundPanel(gameObject.layer).gameObject);
				blocker.AddComponent<UIWidget>();
			}
			focusMask.SetActive(false);
			blocker.SetActive(false);
		}

		/// <summary>The panel in front of the screens drawn on the given layer.</summary>
		public UIPanel GetForegroundPanel(int layer)
		{
			UIPanel panel;
			if (!foregroundPanels.TryGetValue(layer, out panel) || panel == null)
			{
				var panelObject = AddChild("ForegroundPanel" + layer, gameObject);
				panelObject.layer = layer;
				panel = panelObject.AddComponent<UIPanel>();
				foregroundPanels[layer] = panel;
			}
			return panel;
		}

		/// <summary>A tutorial part made from its prefab (Tutorial/ and the type's name) on the foreground.</summary>
		public T InstantiatePrefab<T>() where T : Component
		{
			var name = typeof(T).Name;
			return PrefabFactory.create("Tutorial/" + name, name, GetForegroundPanel(gameObject.layer).gameObject).GetComponent<T>();
		}

		/// <summary>Masks the screen but the target; root is the object the target is drawn under, if it is not the screen's.</summary>
		public void StartFocus(Transform target, Transform root = null)
		{
			FocusTarget = target;
			focusMask.SetActive(true);
		}

		public void EndFocus()
		{
			FocusTarget = null;
			focusMask.SetActive(false);
		}

		/// <summary>Darkens everything outside the panel, until EndFocus.</summary>
		public void StartBlackout(UIPanel panel)
		{
			StartFocus(panel.transform);
		}

		/// <summary>Masks all but the button and points at it (offset from it, the pointer's sprite offset within it, turned by angle degrees).</summary>
		public UIPointer StartFocusPointer(UIButton target, Vector2 offset, Vector2 spriteOffset, float angle)
		{
			var pointer = InstantiatePrefab<UIPointer>();
			pointer.Point(target.GetComponent<UIWidget>());
			pointer.transform.localPosition += (Vector3)offset;
			pointer.Sprite.transform.localPosition = spriteOffset;
			pointer.transform.Rotate(0, 0, angle);
			pointer.TapMotion.enabled = true;
			return pointer;
		}

		/// <summary>Masks all but the button and encloses it.</summary>
		public UIEnclosure StartFocusMask(UIButton target)
		{
			StartFocus(target.transform);
			var enclosure = InstantiatePrefab<UIEnclosure>();
			enclosure.Enclose(target.GetComponent<UIWidget>(), 1.2f);
			return enclosure;
		}

		/// <summary>The guide character, hidden, on the left or right of the screen.</summary>
		public TutorialNaviChara StartTutorialNavi(bool isLeft)
		{
			var naviChara = InstantiatePrefab<TutorialNaviChara>();
			naviChara.transform.localPosition = new Vector3((isLeft ? -1 : 1) * Constant.ScreenWidth / 4.0f, 0, 0);
			naviChara.gameObject.SetActive(false);
			return naviChara;
		}

		/// <summary>
		/// Asks whether to skip the tutorial; onSkip or onContinue runs with the answer (onEnd and
		/// tapScreen as for UIMessageBox).
		/// </summary>
		public void OpenTutorialSkipPopup(Action onSkip, Action onContinue, UIMessageBox.EndEventHandler onEnd = null, bool tapScreen = false)
		{
			UIMessageBox.Instance.YesNo(string.Empty, "Label_Tutorial_SkipMessage", "Label_MessageBox_Yes", "Label_MessageBox_No",
				selected => (selected == UIMessageBox.Selected.Yes ? onSkip : onContinue)(), UIMessageBox.Selected.No, onEnd, tapScreen);
		}

		/// <summary>
		/// The button that skips the rest of the introduction: once the player says yes, the
		/// introduction is finished and the game goes home.
		/// </summary>
		public UIButton ShowTutorialSkipButton()
		{
			var buttonObject = AddChild("TutorialSkipButton", GetForegroundPanel(gameObject.layer).gameObject);
			buttonObject.AddComponent<UISprite>();
			var button = buttonObject.AddComponent<UIButton>();
			EventDelegate.Add(button.onClick, () => OpenTutorialSkipPopup(
				() => IntroductionTutorial.Finish(Constant.IntroductionTutorial.Topic.TutorialBattle).Then(response =>
				{
					Navigator.Relocate("Home");
					return response;
				}),
				() => { }));
			return button;
		}

		private static GameObject AddChild(string name, GameObject parent)
		{
			var child = new GameObject(name);
			child.transform.SetParent(parent.transform, false);
			child.layer = parent.layer;
			return child;
		}
	}

	/// <summary>The game's own uses of the tutorial overlay.</summary>
	public static class TutorialSystemExtensions
	{
		/// <summary>Shows the explanation of the topic (its page number when it has several).</summary>
		public static UITutorialPopup OpenTutorialPopup(this TutorialSystem system, Constant.OptionalTutorial.Topic topic, int number = 0)
		{
			var popup = system.InstantiatePrefab<UITutorialPopup>();
			popup.Open(topic, number);
			return popup;
		}

		public static void Block(this TutorialSystem system)
		{
			system.IsBlocked = true;
		}

		public static void Unblock(this TutorialSystem system)
		{
			system.IsBlocked = false;
		}
	}
}
