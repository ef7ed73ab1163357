using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// The shared message box. Messages are shown one at a time; one asked for while another is
    /// shown waits in a queue. Caption, message and button texts are Localization keys. A button
    /// click (OnClickOk/Yes/No/Close, which the buttons' onClick lists call) closes the box and
    /// hands the choice to the message's handler; once the box has closed, its end handler runs
    /// and the next message shows. While an override box is set (the title screen's), messages
    /// are shown on it instead.
    /// </summary>
    public class UIMessageBox : UIPopupBase
    {
        public enum Kind
        {
            Ok,
            YesNo,
            NoYes,
            OkClose,
        }

        public enum Selected
        {
            Yes,
            No,
            Ok,
            Close,
        }

        public delegate void ClickEventHandler(Selected selected);

        public delegate void EndEventHandler();

        private const string DefaultOkText = "Label_MessageBox_Ok";
        private const string DefaultYesText = "Label_MessageBox_Yes";
        private const string DefaultNoText = "Label_MessageBox_No";

        private static UIMessageBox instance;

        /// <summary>The box of the running game; made on first use when the scene has none.</summary>
        public static UIMessageBox Instance
        {
            get
            {
                if (instance == null)
                {
                    PrefabFactory.create("UI/UIMessageBox", "UIMessageBox");
                }
                return instance;
            }
        }

        [SerializeField]
        private GameObject window;
        [SerializeField]
        private UILabel captionLabel;
        [SerializeField]
        private UILabel messageLabel;
        [SerializeField]
        private UIButton okButton;
        [SerializeField]
        private UIButton yesButton;
        [SerializeField]
        private UIButton noButton;
        [SerializeField]
        private UIButton closeButton;
        [SerializeField]
        private UIButton tapScreen;

        private readonly Queue<Message> messages = new Queue<Message>();
        private Message current;
        private IMessageBox overrideMessageBox;
        private IMessageBox shownOn;

        public override void Setup()
        {
            instance = this;
            immortal();
            if (window == null)
            {
                BuildWidgets();
            }
            window.SetActive(false);
        }

        /// <summary>Messages from now on show on the given box; null goes back to this one.</summary>
        public void SetOverrideMessageBox(IMessageBox messageBox)
        {
            overrideMessageBox = messageBox;
        }

        /// <summary>True while a message is shown or waiting.</summary>
        public new bool IsOpen()
        {
            return current != null || messages.Count > 0;
        }

        public void Open(string caption, string message, Kind kind, ClickEventHandler handler = null,
            Selected defaultSelect = Selected.No, string okText = DefaultOkText, string yesText = DefaultYesText,
            string noText = DefaultNoText, EndEventHandler onEnd = null, bool tapScreen = false)
        {
            messages.Enqueue(new Message
            {
                Caption = caption,
                Text = message,
                Kind = kind,
                Handler = handler,
                // An OK box always defaults to Ok.
                DefaultSelect = kind == Kind.Ok ? Selected.Ok : defaultSelect,
                OkText = okText,
                YesText = yesText,
                NoText = noText,
                OnEnd = onEnd,
                TapScreen = tapScreen,
            });
            ShowNext();
        }

        public void Ok(string caption, string message, string okText, ClickEventHandler handler = null,
            Selected defaultSelect = Selected.Ok, EndEventHandler onEnd = null, bool tapScreen = false)
        {
            Open(caption, message, Kind.Ok, handler, defaultSelect, okText, DefaultYesText, DefaultNoText, onEnd, tapScreen);
        }

        public void YesNo(string caption, string message, string yesText, string noText, ClickEventHandler handler = null,
            Selected defaultSelect = Selected.No, EndEventHandler onEnd = null, bool tapScreen = false)
        {
            Open(caption, message, Kind.YesNo, handler, defaultSelect, DefaultOkText, yesText, noText, onEnd, tapScreen);
        }

        /// <summary>
        /// Closes the shown message without a button: an OK box reports Ok, the others No.
        /// </summary>
        public void Close()
        {
            if (current == null)
            {
                return;
            }
            if (shownOn != null)
            {
                shownOn.Close();
            }
            else
            {
                Close(current.Kind == Kind.Ok ? Selected.Ok : Selected.No);
            }
        }

        public void OnClickOk()
        {
            Close(Selected.Ok);
        }

        public void OnClickYes()
        {
            Close(Selected.Yes);
        }

        public void OnClickNo()
        {
            Close(Selected.No);
        }

        public void OnClickClose()
        {
            Close(Selected.Close);
        }

        /// <summary>The back button takes the message's default choice.</summary>
        public override void OnBackButtonPressed()
        {
            switch (current.DefaultSelect)
            {
                case Selected.Yes:
                    Sound.PlaySE("SE_UI_Menu_Fix");
                    OnClickYes();
                    break;
                case Selected.No:
                    Sound.PlaySE("SE_UI_Menu_Cancel3");
                    OnClickNo();
                    break;
                case Selected.Ok:
                    Sound.PlaySE("SE_UI_Menu_Cancel3");
                    OnClickOk();
                    break;
            }
        }

        /// <summary>Hides the window, then the next message shows.</summary>
        public override void OnEnd()
        {
            window.SetActive(false);
            Finish();
        }

        private void Update()
        {
            // An override box reports no end: it has ended once it is closed or destroyed.
            if (shownOn != null && ((shownOn as Object) == null || !shownOn.IsOpen()))
            {
                Finish();
            }
        }

        /// <summary>
        /// The box starts closing before the handler runs, so a handler that opens another
        /// message queues it behind this one.
        /// </summary>
        private void Close(Selected selected)
        {
            if (current == null || shownOn != null || current.IsClosing)
            {
                return;
            }
            current.IsClosing = true;
            PopupClose();
            if (current.Handler != null)
            {
                current.Handler(selected);
            }
        }

        private void ShowNext()
        {
            if (current != null || messages.Count == 0)
            {
                return;
            }
            current = messages.Dequeue();
            shownOn = overrideMessageBox;
            if (shownOn != null)
            {
                shownOn.Open(current.Caption, current.Text, current.Kind, current.Handler, current.DefaultSelect,
                    current.OkText, current.YesText, current.NoText, current.TapScreen);
                return;
            }
            captionLabel.text = Localization.Get(current.Caption);
            messageLabel.text = Localization.Get(current.Text);
            SetButton(okButton, current.Kind == Kind.Ok || current.Kind == Kind.OkClose, current.OkText);
            SetButton(yesButton, current.Kind == Kind.YesNo || current.Kind == Kind.NoYes, current.YesText);
            SetButton(noButton, current.Kind == Kind.YesNo || current.Kind == Kind.NoYes, current.NoText);
            SetButton(closeButton, current.Kind == Kind.OkClose, null);
            tapScreen.gameObject.SetActive(current.TapScreen);
            window.SetActive(true);
            PopupOpen();
        }

        private void Finish()
        {
            Message ended = current;
            current = null;
            shownOn = null;
            if (ended.OnEnd != null)
            {
                ended.OnEnd();
            }
            ShowNext();
        }

        private static void SetButton(UIButton button, bool isShown, string textKey)
        {
            button.gameObject.SetActive(isShown);
            if (isShown && textKey != null)
            {
                button.GetComponentInChildren<UILabel>(true).text = Localization.Get(textKey);
            }
        }

        /// <summary>
        /// The window without a prefab: caption and message labels, the buttons (a sprite, a
        /// label and a UIButton each) and a screen-wide tap area that closes the box.
        /// </summary>
        private void BuildWidgets()
        {
            window = new GameObject("Window");
            window.transform.SetParent(transform, false);
            tapScreen = AddButton("TapScreen", Close);
            captionLabel = AddChild("Caption", window).AddComponent<UILabel>();
            messageLabel = AddChild("Message", window).AddComponent<UILabel>();
            okButton = AddButton("OkButton", OnClickOk);
            yesButton = AddButton("YesButton", OnClickYes);
            noButton = AddButton("NoButton", OnClickNo);
            closeButton = AddButton("CloseButton", OnClickClose);
        }

        private UIButton AddButton(string name, EventDelegate.Callback onClick)
        {
            GameObject buttonObject = AddChild(name, window);
            buttonObject.AddComponent<UISprite>();
            AddChild("Label", buttonObject).AddComponent<UILabel>();
            UIButton button = buttonObject.AddComponent<UIButton>();
            EventDelegate.Add(button.onClick, onClick);
            return button;
        }

        private static GameObject AddChild(string name, GameObject parent)
        {
            var child = new GameObject(name);
            child.transform.SetParent(parent.transform, false);
            return child;
        }

        private class Message
        {
            public string Caption;
            public string Text;
            public Kind Kind;
            public ClickEventHandler Handler;
            public Selected DefaultSelect;
            public string OkText;
            public string YesText;
            public string NoText;
            public EndEventHandler OnEnd;
            public bool TapScreen;
            public bool IsClosing;
        }
    }
}
