/*
 * Makes one toggle button whose look comes from two hidden reference sprites. A click on the
 * UIButton runs OnClickButton. Only while the item is off, that method executes the registered
 * onClick delegates and then switches the item on. Turning on disables the button, and turning off
 * enables it again.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    public class UIRadioButtonItem : MonoBehaviour
    {
        [SerializeField]
        private UISprite onSprite;

        [SerializeField]
        private UISprite offSprite;

        private UIButton targetButton;

        private UISprite targetSprite;

        [SerializeField]
        private List<EventDelegate> onClick = new List<EventDelegate>();

        public bool IsButtonOn
        {
            get;
            private set;
        }

        private void Awake()
        {
            targetButton = gameObject.GetComponent<UIButton>();

            // targetSprite stays null when the tween target's widget is not a UISprite.
            UIWidget uiWidget = targetButton.tweenTarget.GetComponent<UIWidget>();
            if (uiWidget != null)
            {
                targetSprite = uiWidget as UISprite;
            }

            // The reference sprites are hidden, and only their sprite names are used.
            if (onSprite != null)
            {
                onSprite.gameObject.SetActive(false);
            }

            if (offSprite != null)
            {
                offSprite.gameObject.SetActive(false);
            }

            EventDelegate.Add(targetButton.onClick, new EventDelegate(OnClickButton));
        }
        
        public void ButtonOn()
        {
            if (onSprite != null)
            {
                targetSprite.spriteName = onSprite.spriteName;

                targetButton.normalSprite = onSprite.spriteName;

                targetButton.isEnabled = false;
            }

            // The flag is set even without an on sprite, though the look and the enabled state
            // then stay unchanged.
            IsButtonOn = true;
        }

        public void ButtonOff()
        {
            if (offSprite != null)
            {
                targetSprite.spriteName = offSprite.spriteName;

                targetButton.normalSprite = offSprite.spriteName;

                targetButton.isEnabled = true;
            }

            IsButtonOn = false;
        }

        public void OnClickButton()
        {
            if (!IsButtonOn)
            {
                // The delegates run before ButtonOn because a radio group's delegate turns every
                // item off, this one included; in the other order, the item would end up off.
                foreach (EventDelegate del in onClick)
                {
                    del.Execute();
                }

                ButtonOn();
            }
        }

        public void AddOnClickEvent(EventDelegate del)
        {
            EventDelegate.Add(onClick, del);
        }
    }
}
