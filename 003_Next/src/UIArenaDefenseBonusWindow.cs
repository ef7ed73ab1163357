/*
 * Shows a popup with the player's defense win count and arena points, then asynchronously fills in
 * a bonus line from reward data. TryOpen stores the close callback and, when there are no wins,
 * runs it at once without opening. When reward ids are given, two requests chain: the reward-list
 * callback stores the rewards and requests their details by reward Id, and the detail callback
 * totals the detail counts and shows the bonus. The close button and back button both go through
 * Close, which closes the popup and then runs the stored callback.
 */
using System.Linq;

namespace Next
{
    public class UIArenaDefenseBonusWindow : UIPopupBase, global::Network.IGetParsedArenaRewardListListener, global::Network.IGetParsedArenaRewardDetailListListener
    {
        #region properties
        [global::UnityEngine.SerializeField]
        private global::UILabel defenseWinCountLabel;

        [global::UnityEngine.SerializeField]
        private global::UILabel defenseArenaPointLabel;

        [global::UnityEngine.SerializeField]
        private global::UILabel bonusPointLabel;

        [global::UnityEngine.SerializeField]
        private global::UnityEngine.GameObject bonusPointParent;

        /// <summary>
        /// Callback run on Close, or directly by TryOpen when there is nothing to show; may be
        /// null.
        /// </summary>
        private global::System.Action onClose;

        /// <summary>
        /// Set by the reward-list callback and read by the detail callback, which is requested only
        /// after it is set.
        /// </summary>
        private global::System.Collections.Generic.List<global::Model.Master.ParsedArenaReward> arenaRewardList;
        #endregion
        #region method of OnCreate
        #endregion
        #region method of delegations
        #endregion
        #region method
        public void TryOpen(long defenseWinCount, long defenseArenaPoint, global::System.Collections.Generic.List<long> rewardIdList, global::System.Action onClose = null)
        {
            // Stored before the branch so the caller is notified whether or not the popup opens.
            this.onClose = onClose;

            if (defenseWinCount > 0)
            {
                UpdateText(defenseWinCount, defenseArenaPoint);

                if (rewardIdList != null && rewardIdList.Count > 0)
                {
                    // The request takes ids as strings, so each long id is converted.
                    global::Network.RequestHelper.GetParsedArenaRewardList(this, rewardIdList.ConvertAll(x => x.ToString()));
                }
                // Hides the bonus line before opening; it stays hidden unless a detail response
                // arrives with data.
                bonusPointParent.SetActive(false);
                Open();
            }
            else
            {
                if (this.onClose != null)
                {
                    this.onClose();
                }
            }
        }
        private void UpdateText(long defenseWinCount, long defenseArenaPoint)
        {
            defenseWinCountLabel.text = global::Localization.Format("Label_Win_Count", defenseWinCount);
            defenseArenaPointLabel.text = global::Localization.Format("Label_Arena_Pt", defenseArenaPoint);
        }
        private void Open()
        {
            PopupOpen();
        }
        public void Close()
        {
            PopupClose();
            if (this.onClose != null)
            {
                this.onClose();
            }
        }
        #endregion
        #region IGetParsedArenaRewardListListener
        public void OnGetParsedArenaRewardList(global::System.Collections.Generic.List<global::Model.Master.ParsedArenaReward> list)
        {
            arenaRewardList = list;

            global::System.Collections.Generic.List<string> parameter = new global::System.Collections.Generic.List<string>();

            foreach (global::Model.Master.ParsedArenaReward item in list)
            {
                parameter.Add(item.Id.ToString());
            }

            global::Network.RequestHelper.GetParsedArenaRewardDetailByArenaRewardId(this, parameter);
        }
        #endregion
        #region IGetParsedArenaRewardDetailListListener
        public void OnGetParsedArenaRewardDetailList(global::System.Collections.Generic.List<global::Model.Master.ParsedArenaRewardDetail> list)
        {
            // Both lists must be non-empty; this also keeps Max below from running on an empty
            // sequence, which would throw.
            bool isVisible = list.Count > 0 && arenaRewardList.Count > 0;
            bonusPointParent.SetActive(isVisible);

            if (isVisible)
            {
                // Sums Count over all details, e.g. counts 3 and 5 give 8.
                long count = 0;
                foreach (global::Model.Master.ParsedArenaRewardDetail item in list)
                {
                    count += item.Count;
                }

                // Uses the highest WinCount among the rewards, e.g. rewards with 5 and 10 give 10.
                long winCount = arenaRewardList.Select(item => item.WinCount).Max();

                bonusPointLabel.text = global::Localization.Format("Label_Arena_DefenseBonus", winCount, count);
            }
        }
        #endregion

        #region Event
        public void OnClickClose()
        {
            Close();
        }

        public override void OnBackButtonPressed()
        {
            OnClickClose();
        }
        #endregion
    }
}
