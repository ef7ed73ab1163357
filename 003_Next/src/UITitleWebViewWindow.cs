/*
 * A title-scene web view popup that registers itself as the override for the shared
 * UIWebViewWindow. Open stores a close callback and a back callback. Close and BeClose only invoke
 * the close callback, with false or true. The popup itself closes when the shared window calls
 * IWebViewWindow.Close, which also clears both callbacks.
 */
using System;
using UnityEngine;

namespace Next
{
	public class UITitleWebViewWindow : UIPopupBase, IWebViewWindow
	{
		[SerializeField]
		private UISprite frameSprite;

		[SerializeField]
		private Vector4 margin;

		[SerializeField]
		private GameObject closeButton;

		private Action<bool> close;

		private Action onClickBack;

		void IWebViewWindow.Close(Action onClosed)
		{
			this.Close1(onClosed);
		}

		public override void Setup()
		{
			base.popupController.AddAnimationFinished(new EventDelegate(new EventDelegate.Callback(this.OnOpenAnimationFinished)));
			UIWebViewWindow.Instance.SetOverrideWebViewWindow(this);
		}

		private void OnDestroy()
		{
			if (this.IsOpen())
			{
				this.BeClose();
			}
			if (UIWebViewWindow.Instance != null)
			{
				UIWebViewWindow.Instance.SetOverrideWebViewWindow(null);
			}
		}

		public void OnOpenAnimationFinished()
		{
		}

		public void Open(Action onOpened, Action<bool> close, Action onClickBack)
		{
			this.close = close;
			this.onClickBack = onClickBack;
			base.PopupOpen();
			// onOpened is invoked without a null check, so callers must pass one.
			onOpened();
		}

		public Vector4 GetMargins()
		{
			// The vertical margin leaves a band whose height is the width times 9/16. On a
			// 1920x1200 screen it is (1200 - 1080) / 2 = 60, with a vertical scale of 0.9; the
			// horizontal margin is 0 and its scale 1. The computed margin is multiplied and later
			// divided by pixelSizeAdjustment, so in effect only the serialized margins end up
			// divided by it.
			float verticalMargin = ((float)Screen.height - (float)Screen.width / 16f * 9f) / 2f;
			int horizontalMargin = 0;
			float verticalScale = ((float)Screen.height - verticalMargin * 2f) / (float)Screen.height;
			float horizontalScale = ((float)Screen.width - (float)(horizontalMargin * 2)) / (float)Screen.width;
			verticalMargin *= this.frameSprite.root.pixelSizeAdjustment;
			return new Vector4(Mathf.Max((float)horizontalMargin + this.margin.x * horizontalScale, 0f), Mathf.Max(verticalMargin + this.margin.y * verticalScale, 0f), Mathf.Max((float)horizontalMargin + this.margin.z * horizontalScale, 0f), Mathf.Max(verticalMargin + this.margin.w * verticalScale, 0f)) / this.frameSprite.root.pixelSizeAdjustment;
		}

		public void Close()
		{
			if (this.close != null)
			{
				this.close(false);
			}
		}

		public void BeClose()
		{
			if (this.close != null)
			{
				this.close(true);
			}
		}

		private void Close1(Action onClosed)
		{
			try
			{
				base.PopupClose();
				onClosed();
			}
			finally
			{
				this.close = null;
				this.onClickBack = null;
			}
		}

		public void OnClickBack()
		{
			if (this.onClickBack != null)
			{
				this.onClickBack();
			}
		}

		public override void OnBackButtonPressed()
		{
			this.BeClose();
		}

		bool IWebViewWindow.IsOpen()
		{
			return base.IsOpen();
		}
	}
}
