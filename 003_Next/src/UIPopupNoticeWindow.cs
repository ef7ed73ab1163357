/*
 * Popup showing one banner texture with a toggleable check mark, whose tick state goes to a
 * callback supplied by the caller when the popup closes.
 */
using System;
using UnityEngine;

namespace Next
{
	internal class UIPopupNoticeWindow : UIPopupBase
	{
		[SerializeField]
		private UITexture		TextureDisplay	= null;

		[SerializeField]
		private UISprite		CheckMark		= null;

		private Action<bool>	onClose			= null;

		public void Open(Texture Texture, Action<bool> OnClose)
		{
			TextureDisplay.mainTexture = Texture;
			// Each opening starts unticked.
			CheckMark.gameObject.SetActive(false);
			this.onClose = OnClose;
			base.PopupOpen();
		}

		public new void Close()
		{
			try
			{
				// The callback receives whether the mark is ticked; base.PopupClose still runs if
				// the callback throws.
				this.onClose(CheckMark.gameObject.activeSelf);
			}
			finally
			{
				base.PopupClose();
			}
		}

		public void ChangeMark()
		{
			CheckMark.gameObject.SetActive(!CheckMark.gameObject.activeSelf);
		}

		public override void PopupOpen()
		{
			// Base opening and closing are blocked, so the window can only be driven through Open
			// and Close, which set and use onClose.
			throw new NotSupportedException();
		}

		public override void PopupClose()
		{
			throw new NotSupportedException();
		}
	}
}
