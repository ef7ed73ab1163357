/*
 * Popup that asks for an id and a password and hands them to a callback when the decision button
 * is pressed. Open finds or creates the two input fields and replaces any handlers added through
 * the OnInputConfirm event with the given callback, so Open must come before a decision.
 */
using UnityEngine;

namespace Next
{
    public class UIInheritingWindow : UITitlePopupBase
    {
        public class InheritingData
        {
            public string id = null;
            public string passward = null;
        }

        [SerializeField] UIInput idInput;
        [SerializeField] UIInput passwardInput;


        public delegate void InputConfirm(InheritingData data);
        private InputConfirm onInputConfirm = null;
        public event InputConfirm OnInputConfirm
        {
            add { onInputConfirm += value; }
            remove { onInputConfirm -= value; }
        }

        /// <summary>
        /// A single InheritingData instance is overwritten on each decision, so the callback
        /// receives the same object every time.
        /// </summary>
        InheritingData inheritingData = new InheritingData(); 

        public void Open(InputConfirm inputConfirm)
        {
            ChildObjects.FindOrCreate(this, ref idInput, "idInput");
            ChildObjects.FindOrCreate(this, ref passwardInput, "passwardInput");
            onInputConfirm = inputConfirm;
            PopupOpen();
        }

        public void OnClickClose()
        {
            PopupClose();
        }

        public void OnClickDecision()
        {
            inheritingData.id = idInput.value;
            inheritingData.passward = passwardInput.value;
            if (null != onInputConfirm) { onInputConfirm(inheritingData); }
            PopupClose();
        }

        public override void OnBackButtonPressed()
        {
            OnClickClose();
        }
    }
}
