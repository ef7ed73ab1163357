/*
 * Shows a web view inside a popup and reports what the user does through callbacks the caller
 * supplies. Open stores a close callback and a back callback, opens the popup, then notifies the
 * caller. The close button passes false to the close callback, while the Android back key and
 * BeClose pass true. The caller ends the cycle through IWebViewWindow.Close, which closes the
 * popup and clears both callbacks so the next Open starts clean.
 */
using System;
using UnityEngine;

namespace Next
{
    public class UICommonWebViewWindow : UIPopupBase, IWebViewWindow
    {
		[SerializeField]
		private UISprite frameSprite;
		[SerializeField]
		private Vector4 margin;
        [SerializeField]
        private GameObject closeButton;

        /// <summary>
        /// Set by Open and cleared by IWebViewWindow.Close. Its argument is false when the close
        /// button was pressed and true when the close came from outside.
        /// </summary>
        private Action<bool> close;

        private Action onClickBack;

        void IWebViewWindow.Close(Action onClosed)
        {
            Close(onClosed);
        }

        public override void Setup()
        {
            popupController.AddAnimationFinished(new EventDelegate(new EventDelegate.Callback(OnOpenAnimationFinished)));
        }

        /// <summary>
        /// ポップアップが開いた後の処理
        /// </summary>
        public void OnOpenAnimationFinished()
        {
		}

        /// <summary>
        /// onOpened runs right after PopupOpen is called, without waiting for the open animation to
        /// finish.
        /// </summary>
        public void Open(Action onOpened, Action<bool> close, Action onClickBack)
        {
            this.close = close;
            this.onClickBack = onClickBack;
            PopupOpen();
            onOpened();
        }

		public Vector4 GetMargins()
		{
			// Half of the height left over by a full-width 16:9 band. At 1920x1080 this is 0 and
			// both rates are 1, so the result is just margin divided by the pixel size adjustment.
			float safeArea = (Screen.height - Screen.width / 16f * 9f) / 2;

			//利用しない (安全領域)
			int safeMargin = 0;
			float safeScreenHeight = Screen.height - safeArea * 2;
			float safeScreenWidth = Screen.width - safeMargin * 2;

			var heightRate = safeScreenHeight / Screen.height;
			// safeMargin is 0, so widthRate is always 1.
			var widthRate = safeScreenWidth / Screen.width;

			// The whole vector is divided by this factor below, so multiplying here adds safeArea
			// to the result unscaled while the serialized margin is still divided.
			safeArea *= frameSprite.root.pixelSizeAdjustment;
			return new Vector4(Mathf.Max(safeMargin + margin.x * widthRate, 0),
				Mathf.Max(safeArea + margin.y * heightRate, 0),
				Mathf.Max(safeMargin + margin.z * widthRate, 0),
				Mathf.Max(safeArea + margin.w * heightRate, 0)) / frameSprite.root.pixelSizeAdjustment;
		}

		#region クローズ関係

		/// <summary>
		/// 閉じるボタン押下時の処理
		/// </summary>
		public void Close()
        {
            if (close != null)
            {
                close(false);
            }
        }

        /// <summary>
        /// 外から閉じられた際の処理
        /// </summary>
        public void BeClose()
        {
            if (close != null)
            {
                close(true);
            }
        }

        /// <summary>
        /// 画面を閉じる処理
        /// </summary>
        void Close(Action onClosed)
        {
            try
            {
                // The finally block clears the callbacks even if PopupClose or onClosed throws, so
                // no old handler can fire after the window is gone.
                PopupClose();
                onClosed();
            }
            finally
            {
                close = null;
                onClickBack = null;
            }
        }
        
        /// <summary>
        /// Back Buttonを合わせて動作させるためのOnClickBackボタン
        /// </summary>
        public void OnClickBack()
        {
            if (onClickBack != null)
            {
                onClickBack();
            }
        }

        /// <summary>
        /// Android端末のback buttonを押した時の処理
        /// </summary>
        public override void OnBackButtonPressed()
        {
            BeClose();
        }

        bool IWebViewWindow.IsOpen()
        {
            return IsOpen();
        }

        #endregion
    }
}
