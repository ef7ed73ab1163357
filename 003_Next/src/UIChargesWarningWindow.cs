/*
 * Popup meant to stay open for a set number of seconds after Open. Setup makes its filter widget
 * transparent. Open stores the close callback and the open time. Update checks the elapsed time
 * each frame, and the callback also runs on a tap, on the back button, or when the popup ends.
 */
using UnityEngine;

namespace Next
{
    public class UIChargesWarningWindow : UITitlePopupBase
    {
        /// <summary>
        /// Seconds before Update invokes the close callback; this is set in the inspector.
        /// </summary>
        [SerializeField] int displaySec;

        System.Action OnClose = null;

        System.DateTime lastOpenTime = System.DateTime.MinValue;

        public override void Setup()
        {
            // If a child named UIFilter with a UIWidget exists, it is made fully transparent.
            var filter = transform.Find("UIFilter");
            if (filter != null)
            {
                var widget = filter.GetComponent<UIWidget>();
                if (widget != null)
                {
                    widget.color = Color.clear;
                }
            }
        }

        public void Open(System.Action onClose)
        {
            OnClose = onClose;
            lastOpenTime = System.DateTime.Now;

            PopupOpen();
        }

        private void Update()
        {
            // 時間経過検査
            var timeSpan = System.DateTime.Now.Subtract(lastOpenTime);
            // Checked every frame once the time has passed; the callback fires once and is then
            // cleared.
            if (timeSpan.Seconds >= displaySec && OnClose != null)
            {
                var onClose = OnClose;
                OnClose = null;
                onClose();
            }
        }

        public override void OnEnd()
        {
            OnClose?.Invoke();
            base.OnEnd();
        }

        public void OnTapWindow()
        {
            OnClose?.Invoke();
        }

        public override void OnBackButtonPressed()
        {
            OnTapWindow();
        }
    }
}
