/*
 * Shows a popup with the current rank, taken from the first entry of the user data's parameter
 * list, the experience needed for the next rank and a progress bar. Open fills in these values
 * before opening.
 */
using UnityEngine;

namespace Next
{
    public class UIRankExpWindow : UIPopupBase
    {
        [SerializeField]
        private UILabel currentRankLabel;

        [SerializeField]
        private UILabel untilNextExpLabel;

        [SerializeField]
        private UILoadingIndicator expIndicator;

        public void Open(long nextExp, float expRate)
        {
            UpdateParameter(nextExp, expRate);
            PopupOpen();
        }

        public void Close()
        {
            PopupClose();
        }

        private void UpdateParameter(long nextExp, float expRate)
        {
            currentRankLabel.text = Localization.Get("Label_Status_CurrentRank") + UniqueComponent <gv>.Instance.UserData.ParameterList[0].Rank.ToString();
            untilNextExpLabel.text = nextExp.ToString();
            expIndicator.LoadNumMax = 100;
            // expRate is a fraction from 0 to 1, scaled to 100 steps and truncated: 0.375 gives
            // 37.
            expIndicator.LoadNum = (int)(expRate * expIndicator.LoadNumMax);
        }

        public void OnClickClose()
        {
            Close();
        }
    }
}
