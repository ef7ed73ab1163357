/*
 * Terms-of-use popup. Accepting stores true under AuthUsePolicyKey in local save data, runs the
 * close callback, then closes; the policy button opens the terms text in the web view window.
 */
using UnityEngine;

namespace Next
{
    public class UIUsePolicyWindow : UITitlePopupBase
    {
        public const string AuthUsePolicyKey = "AuthUsePolicyVer2";
        System.Action OnClose = null;

        public void Open(System.Action onClose)
        {
            OnClose = onClose;
            PopupOpen();
        }

        public void OnTapUseStart()
        {
            UniqueComponent<LocalSaveData>.Instance.SetValue(AuthUsePolicyKey, true);
            OnClose?.Invoke();
            PopupClose();
        }

        public void OnTapUsePolicy()
        {
            // for develop/staging/production. use relative path
            UIWebViewWindow.Instance.Open("/web/html/a/tou.html", null);
        }
    }
}
