using System;
using UnityEngine;

namespace Next.Shop.Currency
{
	/// <summary>
	/// The shop's confirmation popups: a message with Yes and No buttons ("YesButton", "NoButton");
	/// made by code, they build these children. The answer goes to the callback of the last open.
	/// </summary>
	public abstract class UIShopConfirmPopup : UIPopupBase
	{
		protected UILabel messageLabel;
		private Action<bool> onAnswer;

		public override void Setup()
		{
			ChildObjects.FindOrCreate(this, ref messageLabel, "Message");
			AddButton("YesButton", () => Answer(true));
			AddButton("NoButton", () => Answer(false));
			deactivate();
		}

		protected void Ask(string message, Action<bool> onAnswer)
		{
			messageLabel.text = message;
			this.onAnswer = onAnswer;
			PopupOpen();
		}

		public override void OnBackButtonPressed()
		{
			Answer(false);
		}

		/// <summary>Closes the popup, then reports the answer (once).</summary>
		protected virtual void Answer(bool yes)
		{
			var answer = onAnswer;
			onAnswer = null;
			PopupClose();
			if (answer != null)
			{
				answer(yes);
			}
		}

		private void AddButton(string name, EventDelegate.Callback onClick)
		{
			UIButton button = null;
			ChildObjects.FindOrCreate(this, ref button, name);
			EventDelegate.Add(button.onClick, onClick);
		}

		/// <summary>The popup of the scene, made on first use when there is none.</summary>
		protected static T Find<T>(T instance) where T : UIShopConfirmPopup
		{
			if (instance == null)
			{
				instance = new GameObject(typeof(T).Name).AddComponent<T>();
			}
			return instance;
		}
	}
}
