/*
 * Shows a modal message box with a caption, a localized message and one of several button layouts,
 * then reports the user's choice. Open fills the labels and records the kind, handler and default
 * choice. It then shows the matching button group and background and sizes the background around
 * the message. The kind must be set before that resize because the layout depends on it. Every
 * button, the back button and the parameterless Close all lead to one private Close, which closes
 * the popup and then invokes the handler. The raw message key saved by Open is used again when the
 * popup starts, to build a link label that is destroyed when the popup ends.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

namespace Next
{
    public class UIMessageBoxPerformer : UIPopupBase
    {
        [SerializeField]
        private UILabel message;

        [SerializeField]
        private UILabel okLabel;

        [SerializeField]
        private UILabel yesLabel;

        [SerializeField]
        private UILabel noLabel;


        /// <summary>
        /// Unlocalized message text saved by Open, so that OnStart can localize it again when it
        /// builds the link label over the message.
        /// </summary>
        private string tmpMessage;
        [SerializeField]
        private UILabel caption;
        [SerializeField]
        private GameObject yesNoObject;
        [SerializeField]
        private List<UISprite> yesNoSprites;
        [SerializeField]
        private GameObject noYesObject;
        [SerializeField]
        private List<UISprite> noYesSprites;
        [SerializeField]
        private GameObject confirmCloseObject;
        [SerializeField]
        private GameObject confirmObject;
        [SerializeField]
        private GameObject normalBgObject;
        [SerializeField]
        private GameObject captionBgObject;
        [SerializeField]
        private GameObject offsetObject;
        /// <summary>
        /// Offset applied to the content when a caption is shown; twice its absolute y is also
        /// added to the top padding of the background.
        /// </summary>
        [SerializeField]
        private Vector3 captionOffset;
        /// <summary>
        /// Width threshold: if the message width plus its horizontal padding fits within this
        /// value, the background takes its width from the fixed size base instead of hugging the
        /// text.
        /// </summary>
        [SerializeField]
        private float defaultWindowWidth;
        [SerializeField]
        private GameObject bgSpriteSizeBase;
        [SerializeField]
        private GameObject yesObject;
        [SerializeField]
        private GameObject noObject;

        /// <summary>
        /// Padding on each side of the message, counted in multiples of the message font size.
        /// </summary>
        [SerializeField]
        private int marginFontCount = 2;

        [SerializeField]
        private UISprite tapScreen;

        private UIMessageBox.ClickEventHandler Handler { get; set; }
        public UIMessageBox.Kind BoxKind { get; set; }
        public string Message {
            get { return message.text; }
            set { message.text = value; }
        }
        public string Caption
        {
            get { return caption.text; }
            set { caption.text = value; }
        }

        /// <summary>
        /// Choice used by OnClickDefault and the back button; Open forces it to Ok for Ok boxes.
        /// </summary>
        private UIMessageBox.Selected defaultSelect;

        public UIMessageBox.EndEventHandler OnEndHandler { get; set; }

        private static void DefaultEventHandler(UIMessageBox.Selected selected)
        {
        }

        public override void Setup()
        {
            immortal();
        }

        /// <summary>
        /// Closes the popup first, then reports the choice. A missing handler is skipped, and an
        /// exception thrown by the handler is caught and discarded, so it never leaves this method.
        /// </summary>
        private void Close(UIMessageBox.Selected selected)
        {
            PopupClose();
            if (Handler == null)
            {
                return;
            }

            try
            {
                Handler(selected);
            }
            catch (Exception)
            {
                return;
            }
        }

        /// <summary>
        /// Closes without a button press. An Ok box reports Ok, and every other kind, OkClose
        /// included, reports No.
        /// </summary>
        public void Close()
        {
            if (BoxKind == UIMessageBox.Kind.Ok)
            {
                Close(UIMessageBox.Selected.Ok);
            }
            else
            {
                Close(UIMessageBox.Selected.No);
            }
        }

        public void Open(string caption, string message, UIMessageBox.Kind kind, UIMessageBox.ClickEventHandler handler, UIMessageBox.Selected defaultSelect, string okText, string yesText, string noText, bool tapScreen)
        {

            // A null caption is replaced by a non-empty placeholder, so only an empty caption
            // reaches the captionless layout below.
            if(caption == null)
            {
                caption = "captionがnullです!";
            }
            if(message == null)
            {
                message = "messageがnullです!";
            }

            tmpMessage = message;
            PopupOpen();

			this.Caption = Localization.Get(caption);

            // The fixed prefix is written first and the localized message is appended to it, so
            // the prefix always leads the label text.
            this.Message  = "[513a03]";
            this.Message += Localization.Get(message);
			this.BoxKind  = kind;
			this.Handler  = handler;

            yesNoObject.SetActive(kind == UIMessageBox.Kind.YesNo);
            noYesObject.SetActive(kind == UIMessageBox.Kind.NoYes);
            confirmCloseObject.SetActive(kind == UIMessageBox.Kind.OkClose);
            confirmObject.SetActive(kind == UIMessageBox.Kind.Ok);
            this.defaultSelect = (kind == UIMessageBox.Kind.Ok) ? UIMessageBox.Selected.Ok : defaultSelect;

            this.tapScreen.gameObject.SetActive(tapScreen);

            // Tested on the raw argument, not on the localized caption. An empty key shows the
            // plain background with no offset; anything else shows the caption background shifted
            // by captionOffset.
            if(string.IsNullOrEmpty(caption))
            {
                normalBgObject.SetActive(true);
                captionBgObject.SetActive(false);
                this.offsetObject.transform.localPosition = Vector3.zero;
                resizeBgWindow(normalBgObject.GetComponent<UISprite>());
            }
            else
            {
                normalBgObject.SetActive(false);
                captionBgObject.SetActive(true);
                this.offsetObject.transform.localPosition = this.captionOffset;
                // Example: a captionOffset.y of -30 adds 60 to the top padding.
                resizeBgWindow(captionBgObject.GetComponent<UISprite>(), Mathf.Abs((int)(this.captionOffset.y * 2)));
            }
		}

        /// <summary>
        /// Anchors the background sprite around the message label, with padding of font size times
        /// marginFontCount on each side, plus addTopValue and the line spacing at the top. Example
        /// with font size 24, marginFontCount 2, spacing 4 and no caption: left -48, right 48,
        /// bottom -48, top 52. For non-Ok kinds, the bottom is lowered by the height of the yes
        /// button sprite and the message is lifted by half of it; a height of 80 gives bottom -128
        /// and message y 40.
        /// </summary>
        private void resizeBgWindow(UISprite sprite, int addTopValue = 0)
        {
            UIRect window = sprite.GetComponent<UIRect>();
            int buttonHeight = (int)(this.yesObject.GetComponent<UISprite>().localSize.y);
            int fontSize = this.message.fontSize;
            Vector2 messageCurrentSize = this.message.localSize;
            int spacingY = Mathf.RoundToInt(this.message.floatSpacingY);
            addTopValue += spacingY;

            int right = fontSize * this.marginFontCount;
            int left = -right;
            int top = fontSize * this.marginFontCount;
            int bottom = -top;
            top += addTopValue;

            //もしOKボタンじゃないなら
            if (this.BoxKind != UIMessageBox.Kind.Ok)
            {
                //さらにボタンのY分下げる
                bottom -= buttonHeight;

                //メッセージをボタンの1/2だけ上げる
                this.message.transform.localPosition = new Vector3(0, buttonHeight * 0.5f, 0);

                // YesNo and NoYes button sprites are re-anchored to the resized background; Ok and
                // OkClose buttons are left as they are.
                if (this.BoxKind == UIMessageBox.Kind.YesNo)
                {
                    this.yesNoSprites.ForEach(x=>
                    {
                        x.SetAnchor(sprite.gameObject);
                    });
                }
                else if(this.BoxKind == UIMessageBox.Kind.NoYes)
                {
                    this.noYesSprites.ForEach(x=>
                    {
                        x.SetAnchor(sprite.gameObject);
                    });
                }
            }
            else
            {
                this.message.transform.localPosition = Vector3.zero;
            }
            
            //横が規定値以下なら
            if (messageCurrentSize.x + (fontSize * this.marginFontCount * 2) <= this.defaultWindowWidth)
            {
                window.SetAnchor(this.message.gameObject, 0, bottom, 0, top);
                window.leftAnchor.target = this.bgSpriteSizeBase.transform;
                window.rightAnchor.target = this.bgSpriteSizeBase.transform;
                // The reset and update apply the retargeted left and right anchors at once,
                // instead of leaving them on the message.
                window.ResetAnchors();
                window.UpdateAnchors();
            }
            else
            {
                window.SetAnchor(this.message.gameObject, left, bottom, right, top);
            }

        }

        public void OnClickOk()
        {
            Close(UIMessageBox.Selected.Ok);
        }

        public void OnClickYes()
        {
            Close(UIMessageBox.Selected.Yes);
        }

        public void OnClickNo()
        {
            Close(UIMessageBox.Selected.No);
        }

        public void OnClickClose()
        {
            Close(UIMessageBox.Selected.Close);
        }

        public void OnClickDefault()
        {
            // Yes plays the confirm sound, while No and Ok play the cancel sound. Close or any
            // other value does nothing, so the back button leaves such a box open.
            switch (this.defaultSelect)
            {
                case UIMessageBox.Selected.Yes:
                    Sound.PlaySE("SE_UI_Menu_Fix");
                    this.OnClickYes();
                    break;

                case UIMessageBox.Selected.No:
                    Sound.PlaySE("SE_UI_Menu_Cancel3");
                    this.OnClickNo();
                    break;

                case UIMessageBox.Selected.Ok:
                    Sound.PlaySE("SE_UI_Menu_Cancel3");
                    this.OnClickOk();
                    break;

                default:

                    break;
            }
        }

        public override void OnStart()
        {
            // Builds the link label over the message from a fresh localization of the saved key.
            URLLabel.CreateByText(message.gameObject, Localization.Get(this.tmpMessage));
        }
        
        public override void OnEnd()
        {
            // The end handler runs before the link label is removed.
            base.deactivate();
            if(this.OnEndHandler != null)
            {
                this.OnEndHandler();
            }

            URLLabel.DestroyLabel(this.message.gameObject);
        }

        public override void OnBackButtonPressed()
        {
            this.OnClickDefault();
        }
    }
}
