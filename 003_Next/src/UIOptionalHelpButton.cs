/*
 * Opens the help web page for the category set on this object whenever the UIButton on the same
 * object is clicked.
 */
using UnityEngine;

namespace Next
{
    public class UIOptionalHelpButton : MonoBehaviour
    {
        public Constant.Help.Category HelpCategory;

        private UIButton button;

        private void Awake()
        {
            UIButton button_ = GetComponent<UIButton>();

            EventDelegate.Add(button_.onClick, new EventDelegate.Callback(OnClick_HelpButton));
        }

        public void OnClick_HelpButton()
        {
            UIWebViewWindow.Instance.Open(Constant.Help.GetHelpUrl(HelpCategory), null);
        }
    }
}
