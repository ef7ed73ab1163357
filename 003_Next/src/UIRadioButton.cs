/*
 * Groups radio button items so that at most one is on at a time, and notifies listeners after a
 * change. When an item is clicked, it runs the group's callback, which turns every item off, and
 * then turns itself on. The listeners in OnButtonUpdate run on the next Update, once per frame
 * however many clicks happened.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    public class UIRadioButton : MonoBehaviour
    {
        [SerializeField]
        private UIRadioButtonItem[] radioButtons;

        [SerializeField]
        private List<EventDelegate> OnButtonUpdate = new List<EventDelegate>();

        public int defaultOnButton = 0;
        private bool isClickButton = false;


        private void Awake()
        {
            foreach (UIRadioButtonItem radioButton in radioButtons)
            {
                radioButton.AddOnClickEvent(new EventDelegate(OnClick_RadioButton));
            }
        }

        private void Start()
        {
            // An out-of-range default selects nothing. A valid one flags a change, so the
            // listeners also fire on the first frame.
            SetButtonOn(defaultOnButton);
        }

        private void Update()
        {
            if (isClickButton)
            {
                foreach (EventDelegate del in OnButtonUpdate)
                {
                    del.Execute();
                }

                isClickButton = false;
            }
        }

        public void OnClick_RadioButton()
        {
            foreach (UIRadioButtonItem radioButton in radioButtons)
            {
                radioButton.ButtonOff();
            }

            isClickButton = true;
        }

        public void SetButtonOn(int index)
        {
            if (index >= 0 && index < radioButtons.Length)
            {
                radioButtons[index].OnClickButton();
            }
        }

        /// <summary>
        /// Returns the index of the first item that is on, or -1 when none is.
        /// </summary>
        public int GetIndexOnButton()
        {
            for (int index = 0; index < radioButtons.Length; ++index)
            {
                if (radioButtons[index].IsButtonOn)
                {
                    return index;
                }
            }

            return -1;
        }

    }
}
