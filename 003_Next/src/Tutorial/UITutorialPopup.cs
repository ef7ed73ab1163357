using System;
using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>
	/// The explanation of a tutorial topic: a title, a text and a close button. Once it has
	/// closed completely, ClosedCompletely runs and the popup goes away. Made by code, it builds
	/// its widgets.
	/// </summary>
	public class UITutorialPopup : UIPopupBase
	{
		[SerializeField]
		private UILabel titleLabel;

		[SerializeField]
		private UILabel messageLabel;

		[SerializeField]
		private UIButton closeButton;

		public event Action ClosedCompletely;

		public override void Setup()
		{
			if (closeButton == null)
			{
				titleLabel = AddChild("Title").AddComponent<UILabel>();
				messageLabel = AddChild("Message").AddComponent<UILabel>();
				var buttonObject = AddChild("CloseButton");
				buttonObject.AddComponent<UISprite>();
				closeButton = buttonObject.AddComponent<UIButton>();
			}
			EventDelegate.Add(closeButton.onClick, OnClickClose);
		}

		/// <summary>Shows the topic's title and text (Localization keys by topic and page number).</summary>
		public void Open(Constant.OptionalTutorial.Topic topic, int number)
		{
			titleLabel.text = Localization.Get("Label_Tutorial_" + topic + "_Title");
			messageLabel.text = Localization.Get("Label_Tutorial_" + topic + "_" + number);
			PopupOpen();
		}

		public void OnClickClose()
		{
			PopupClose();
		}

		public override void OnEnd()
		{
			base.OnEnd();
			if (ClosedCompletely != null)
			{
				ClosedCompletely();
			}
			Destroy(gameObject);
		}

		private GameObject AddChild(string name)
		{
			var child = new GameObject(name);
			child.transform.SetParent(transform, false);
			return child;
		}
	}
}
