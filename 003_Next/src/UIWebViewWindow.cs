using System;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// Shows pages of the game's web site in a web view window. There is no web view here: the
    /// window is the plain popup, and the page it was asked to open is kept in Url. The object is
    /// active while a page is shown. While an override window is set (the title screen's), pages
    /// open on it instead of the common one.
    /// </summary>
    public class UIWebViewWindow : MonoBehaviour
    {
        private static UIWebViewWindow instance;

        /// <summary>The window of the running game; made on first use when the scene has none.</summary>
        public static UIWebViewWindow Instance
        {
            get
            {
                if (instance == null)
                {
                    PrefabFactory.create("UI/UIWebViewWindow", "UIWebViewWindow").SetActive(false);
                }
                return instance;
            }
        }

        private IWebViewWindow overrideWebViewWindow;
        private IWebViewWindow commonWebViewWindow;
        private IWebViewWindow shown;

        /// <summary>The page last asked for, as given (a path of the web site or an address).</summary>
        public string Url { get; private set; }

        private void Awake()
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }

        public void SetOverrideWebViewWindow(IWebViewWindow webViewWindow)
        {
            overrideWebViewWindow = webViewWindow;
        }

        public bool IsOpen()
        {
            return shown != null;
        }

        /// <summary>
        /// Shows the page; onClosed runs once the window has been closed, by its close button, the
        /// back button or the page's own back.
        /// </summary>
        public void Open(string url, Action onClosed = null)
        {
            Debug.Log("UIWebViewWindow: " + url);
            Url = url;
            gameObject.SetActive(true);
            shown = overrideWebViewWindow ?? CommonWebViewWindow;
            shown.Open(() => { }, isClosedOutside => Close(onClosed), () => Close(onClosed));
        }

        private IWebViewWindow CommonWebViewWindow
        {
            get
            {
                if ((commonWebViewWindow as UnityEngine.Object) == null)
                {
                    GameObject window = PrefabFactory.create("UI/UICommonWebViewWindow", "UICommonWebViewWindow");
                    window.SetActive(false);
                    commonWebViewWindow = window.GetComponent<UICommonWebViewWindow>();
                }
                return commonWebViewWindow;
            }
        }

        private void Close(Action onClosed)
        {
            if (shown == null)
            {
                return;
            }
            IWebViewWindow closing = shown;
            shown = null;
            closing.Close(() =>
            {
                gameObject.SetActive(false);
                if (onClosed != null)
                {
                    onClosed();
                }
            });
        }
    }
}
