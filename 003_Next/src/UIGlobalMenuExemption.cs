/*
 * Each frame, watches the global quest-exemption id for changes, fetches the matching exemption
 * record when the id turns positive and clears it otherwise. The panel is shown with its caption
 * and time-limit text only while a record is loaded and the id is still positive.
 */
namespace Next
{
    using System.Collections.Generic;
    using Model.Master;
    using UnityEngine;

    internal class UIGlobalMenuExemption : MonoBehaviour
    {
        [SerializeField]
        private GameObject self;

        [SerializeField]
        private UILabel captionLabel;

        [SerializeField]
        private UILabel timeLimitLabel;

        private ParsedQuestExemption questExemptionMaster;

        /// <summary>
        /// Id seen on the previous frame. It starts at zero, so an id that is already positive
        /// triggers a request on the first Update.
        /// </summary>
        private long oldQuestExemptionId;
        #region MonoBehaviour
       

		private void Start()
        {
            // Stays hidden until Update has loaded a record to show.
            this.self.SetActive(false);
        }

        private void Update()
        {
            if (UniqueComponent<gv>.Instance.QuestExemptionId != this.oldQuestExemptionId)
            {
                if (UniqueComponent<gv>.Instance.QuestExemptionId > 0)
                {
                    var listener = new Network.RequestHelper.Listeners.QuestExemption(questExemptions =>
                    {
                        foreach (var questExemption in questExemptions)
                        {
                            // Only the first returned item is kept; an empty result leaves the
                            // stored record unchanged.
                            this.questExemptionMaster = questExemption;
                            break;
                        }
                    });
                    var questExemptionIds = new List<long>();
                    questExemptionIds.Add(UniqueComponent<gv>.Instance.QuestExemptionId);
                    Network.RequestHelper.GetParsedQuestExemptionListVer2(
                        listener: listener,
                        questExemptionIds: questExemptionIds);
                }
                else
                {
                    this.questExemptionMaster = null;
                }
            }
            // Stored after the comparison, so each id change sends one request instead of one per
            // frame.
            this.oldQuestExemptionId = UniqueComponent<gv>.Instance.QuestExemptionId;

            // The record arrives through the callback, so the panel stays hidden until it has been
            // set.
            if (this.questExemptionMaster != null &&
                UniqueComponent<gv>.Instance.QuestExemptionId > 0)
            {
                this.self.SetActive(true);
                this.captionLabel.text = this.questExemptionMaster.Caption;
                this.timeLimitLabel.text = MenuHelper.GetLimitExemptionTimeString(this.questExemptionMaster);
            }
            else
            {
                this.self.SetActive(false);
            }
        }

        #endregion
    }
}
