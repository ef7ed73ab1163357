/*
 * A title-scene message box that registers itself in Setup as the override for the shared
 * UIMessageBox and unregisters on destroy. Open localizes the message, shows the button group for
 * the requested kind, sizes the background around the text and opens the popup. Every button path
 * ends in Close, which closes the popup and passes the choice to the caller's handler. The raw
 * message key is kept so that OnStart can build URL labels from the localized text, and OnEnd
 * removes those labels.
 */
using System;
using UnityEngine;

namespace Next
{
	public class UITitleMessageBox : UITitlePopupBase, IMessageBox
	{
		private const string Default_Text_Color = "[716b63]";

		private UIMessageBox.ClickEventHandler Handler;

		private UIMessageBox.Kind BoxKind;

		[SerializeField]
		private UILabel message;

		private string tmpMessage;

		[SerializeField]
		private GameObject yesNoObject;

		[SerializeField]
		private GameObject noYesObject;

		[SerializeField]
		private GameObject confirmCloseObject;

		[SerializeField]
		private GameObject confirmObject;

		[SerializeField]
		private GameObject normalBgObject;

		[SerializeField]
		private GameObject offsetObject;

		[SerializeField]
		private float defaultWindowWidth;

		[SerializeField]
		private GameObject bgSpriteSizeBase;

		[SerializeField]
		private int marginFontCount = 2;

		[SerializeField]
		private GameObject yesObject;

		[SerializeField]
		private GameObject noObject;

		private UIMessageBox.Selected defaultSelect;

		private string Message
		{
			get
			{
				return this.message.text;
			}
			set
			{
				this.message.text = value;
			}
		}

		private static void DefaultEventHandler(UIMessageBox.Selected Selected)
		{
		}

		public override void Setup()
		{
			UIMessageBox.Instance.SetOverrideMessageBox(this);
		}

		private void OnDestroy()
		{
			if (UIMessageBox.Instance != null)
			{
				UIMessageBox.Instance.SetOverrideMessageBox(null);
			}
		}

		private void Close(UIMessageBox.Selected Selected)
		{
			base.PopupClose();
			if (this.Handler != null)
			{
				// An exception from the handler is caught and dropped, so the popup is already
				// closed and the caller sees no error.
				try
				{
					this.Handler(Selected);
				}
				catch (Exception)
				{
				}
			}
		}

		public void Close()
		{
			// Closing without a button press answers Ok for an Ok box and No for every other kind.
			if (this.BoxKind == UIMessageBox.Kind.Ok)
			{
				this.Close(UIMessageBox.Selected.Ok);
			}
			else
			{
				this.Close(UIMessageBox.Selected.No);
			}
		}

		public void Open(string Caption, string Message, UIMessageBox.Kind Kind, UIMessageBox.ClickEventHandler Handler, UIMessageBox.Selected DefaultSelect, string OkText, string YesText, string NoText, bool tapScreen = false)
		{
			this.tmpMessage = Message;
			this.Message = "[716b63]" + Localization.Get(Message);
			this.BoxKind = Kind;
			this.Handler = Handler;
			this.yesNoObject.SetActive(Kind == UIMessageBox.Kind.YesNo);
			this.noYesObject.SetActive(Kind == UIMessageBox.Kind.NoYes);
			this.confirmCloseObject.SetActive(Kind == UIMessageBox.Kind.OkClose);
			this.confirmObject.SetActive(Kind == UIMessageBox.Kind.Ok);
			// An Ok box always defaults to Ok; other kinds keep the caller's default, which
			// OnClickDefault and the back button use.
			this.defaultSelect = ((Kind != UIMessageBox.Kind.Ok) ? DefaultSelect : UIMessageBox.Selected.Ok);
			this.normalBgObject.SetActive(true);
			this.offsetObject.transform.localPosition = Vector3.zero;
			this.ResizeBgWindow(this.normalBgObject.GetComponent<UISprite>(), 0);
			base.PopupOpen();
		}

		private void ResizeBgWindow(UISprite Sprite, int AddTopValue)
		{
			UIRect bgRect = Sprite.GetComponent<UIRect>();
			int buttonHeight = (int)this.yesObject.GetComponent<UISprite>().localSize.y;
			int fontSize = this.message.fontSize;
			Vector2 messageSize = this.message.localSize;
			// Each margin is fontSize times marginFontCount. For example, a 24-point font with a
			// count of 2 gives 48, so left is -48, right 48, top 48 plus AddTopValue and bottom
			// -48. A box with buttons lowers the bottom by the button height (for example 80,
			// giving -128) and lifts the message by half of it (40).
			int rightOffset = fontSize * this.marginFontCount;
			int leftOffset = -rightOffset;
			int topOffset = fontSize * this.marginFontCount;
			int bottomOffset = -topOffset;
			topOffset += AddTopValue;
			if (this.BoxKind != UIMessageBox.Kind.Ok)
			{
				bottomOffset -= buttonHeight;
				this.message.transform.localPosition = new Vector3(0f, (float)buttonHeight * 0.5f, 0f);
				UISprite[] buttonSprites = null;
				UIMessageBox.Kind boxKind = this.BoxKind;
				if (boxKind != UIMessageBox.Kind.YesNo)
				{
					if (boxKind != UIMessageBox.Kind.NoYes)
					{
						buttonSprites = this.yesNoObject.GetComponentsInChildren<UISprite>();
					}
					else
					{
						buttonSprites = this.noYesObject.GetComponentsInChildren<UISprite>();
					}
				}
				else
				{
					buttonSprites = this.yesNoObject.GetComponentsInChildren<UISprite>();
				}
				foreach (UISprite buttonSprite in buttonSprites)
				{
					buttonSprite.SetAnchor(Sprite.gameObject);
				}
			}
			else
			{
				this.message.transform.localPosition = Vector3.zero;
			}
			// If the message plus both margins fits the default width (for example 400 + 96 <=
			// 600), the background takes its horizontal extent from bgSpriteSizeBase and wraps the
			// message only vertically. Otherwise it wraps the message on all sides.
			if (messageSize.x + (float)(fontSize * this.marginFontCount * 2) <= this.defaultWindowWidth)
			{
				bgRect.SetAnchor(this.message.gameObject, 0, bottomOffset, 0, topOffset);
				bgRect.leftAnchor.target = this.bgSpriteSizeBase.transform;
				bgRect.rightAnchor.target = this.bgSpriteSizeBase.transform;
				bgRect.ResetAnchors();
				bgRect.UpdateAnchors();
			}
			else
			{
				bgRect.SetAnchor(this.message.gameObject, leftOffset, bottomOffset, rightOffset, topOffset);
			}
		}

		public void OnClickOk()
		{
			this.Close(UIMessageBox.Selected.Ok);
		}

		public void OnClickYes()
		{
			this.Close(UIMessageBox.Selected.Yes);
		}

		public void OnClickNo()
		{
			this.Close(UIMessageBox.Selected.No);
		}

		public void OnClickClose()
		{
			this.Close(UIMessageBox.Selected.Close);
		}

		public void OnClickDefault()
		{
			// Defaults other than Yes, No and Ok, such as Close, do nothing here.
			switch (this.defaultSelect)
			{
			case UIMessageBox.Selected.Yes:
				Sound.PlaySE("SE_UI_Desktop_Fix", null, 0f, 1f, 1f);
				this.OnClickYes();
				break;
			case UIMessageBox.Selected.No:
				Sound.PlaySE("SE_UI_Desktop_Cancel", null, 0f, 1f, 1f);
				this.OnClickNo();
				break;
			case UIMessageBox.Selected.Ok:
				Sound.PlaySE("SE_UI_Desktop_Cancel", null, 0f, 1f, 1f);
				this.OnClickOk();
				break;
			}
		}

		public override void OnStart()
		{
			URLLabel.CreateByText(this.message.gameObject, Localization.Get(this.tmpMessage));
		}

		public override void OnEnd()
		{
			base.deactivate();
			URLLabel.DestroyLabel(this.message.gameObject);
		}

		public override void OnBackButtonPressed()
		{
			this.OnClickDefault();
		}

		bool IMessageBox.IsOpen()
		{
			return base.IsOpen();
		}
	}
}
