/*
 * Renders one achievement row and claims its reward. setMgr must be called before the
 * three-argument setInfo, which reads the reward caption through the manager. That setInfo also
 * stores the achievement that onReceiveTap sends. A successful reward response builds a popup
 * message. Review achievements first open a store page and show the popup only when the app
 * resumes; others show it at once. Confirming the popup runs the character quest check, whose
 * callback makes the manager renew its list.
 */
namespace Next
{
    using Model;
    using Model.Master;
    using Network;
    using System;
    using Tables;
    using UnityEngine;

    public class AchivementItemCtrl : MonoBehaviour, AchievementTakeRewardListener.IEventListener
    {
        [SerializeField]
        private UILabel lblName;
        [SerializeField]
        private UILabel lblReward;
        [SerializeField]
        private UISprite sprBadge;
        [SerializeField]
        private UISprite sprReceived;
        [SerializeField]
        private UISlider sldRate;
        [SerializeField]
        private UIButton btnReceive;
        [SerializeField]
        private UIButton btnReview;
        [SerializeField]
        private GameObject maskReview;
        [SerializeField]
        private UILabel lblRateNum;
        /// <summary>
        /// Reward caption kept from the last setInfo so the success message can name what was
        /// received.
        /// </summary>
        private string AchivementReward;
        private AchievementManager mgr;
        private ParsedAchievement AchievementInfo;
        private bool isReviewAchieve;
        /// <summary>
        /// Set after the store page is opened; OnApplicationPause consumes it once on resume.
        /// </summary>
        private bool isOpenMsgAtReturn;
        private string popupMsg;
        [SerializeField]
        private UISprite sprBg;
        [SerializeField]
        private Color gradTop;
        [SerializeField]
        private Color gradBottom;

        private void Awake()
        {
            // Draws an empty, unachieved row with maxstep 1, so the slider gets 0/1 = 0 instead of
            // 0/0 = NaN; AchievementInfo is still null, so the row is not treated as a review
            // achievement.
            this.setInfo(string.Empty, string.Empty, 0L, 1L, 1L, false, false);
        }

        private void afterAchievementTakeReward(bool tf)
        {
            this.mgr.renewList();
        }

        private void checkCharacterQuest(UIMessageBox.Selected selected)
        {
            // Runs after the popup's OK whatever the selection; the list is renewed only through
            // this callback.
            QuestUtils.ConfirmOpenCharacterQuest(new Action<bool>(this.afterAchievementTakeReward), null);
        }

        private string getRewardCaption(ParsedAchievementReward r)
        {
            return this.mgr.RewardCaption(r);
        }

        private void OpenTakeRewardPopup()
        {
            UIMessageBox.Instance.Ok(string.Empty, this.popupMsg, "Label_MessageBox_Ok", new UIMessageBox.ClickEventHandler(this.checkCharacterQuest), UIMessageBox.Selected.No, null, true);
        }

        public void OnAchievementTakeReward(AchievementTakeRewardResponse response)
        {
            this.popupMsg = string.Format(Localization.Get("Label_Achv_GetMsg"), this.AchivementReward);
            // The present-box note is appended once, as soon as any returned achievement has a
            // nonzero GiftFlg; break stops further appends.
            foreach (Model.Achievement achievement in response.AchievementList)
            {
                if (achievement.GiftFlg != 0L)
                {
                    this.popupMsg = this.popupMsg + Localization.Get("Label_Achv_GetMsgSendPresentBox");
                    break;
                }
            }
            // Review achievements send the player to the store first; the popup waits until the
            // app comes back into focus.
            if (this.isReviewAchieve)
            {
                Application.OpenURL("market://details?id=com.seltaria.newworld");
                this.isOpenMsgAtReturn = true;
            }
            else
            {
                this.OpenTakeRewardPopup();
            }
        }

        public void OnAchievementTakeRewardFailed(string errorCode)
        {
        }

        public void OnApplicationPause(bool pauseStatus)
        {
            // Only a resume (pauseStatus false) after a review claim shows the popup, and the flag
            // is cleared so later resumes do nothing.
            if (!pauseStatus && this.isOpenMsgAtReturn)
            {
                this.OpenTakeRewardPopup();
                this.isOpenMsgAtReturn = false;
            }
        }

        public void onReceiveTap()
        {
            // Requires AchievementInfo from the three-argument setInfo; the id is sent as a
            // string.
            RequestHelper.AchievementTakeReward(this, this.AchievementInfo.Id.ToString(), new RequestOption[] { new RequestOption.EnableFilter() });
        }

        public void setInfo(ParsedAchievement a, ParsedAchievementReward r, Model.Achievement u)
        {
            this.AchievementInfo = a;
            // ClearFlg and RewardFlg count as set only when exactly 1; the level argument is
            // passed but not used by the overload.
            this.setInfo(a.Name, this.getRewardCaption(r), u.Point, u.MasterPoint, (long) a.Rank, u.ClearFlg == 1L, u.RewardFlg == 1L);
        }

        public void setInfo(string name, string reward, long step, long maxstep, long level, bool bAchieved, bool bReceived)
        {
            this.lblName.text = name;
            this.lblReward.text = this.AchivementReward = reward;
            // A row counts as a review achievement when its ConditionType equals the
            // ACHIEVEMENT_CONDITION_REVIEW constant from the property table.
            this.isReviewAchieve = (this.AchievementInfo != null) && (this.AchievementInfo.ConditionType == Tables.ConstantProperty.Instance.GetInt64("ACHIEVEMENT_CONDITION_REVIEW"));
            // Both buttons and the mask are hidden first so only the one chosen by the branches
            // below stays visible.
            this.btnReview.gameObject.SetActive(false);
            this.btnReceive.gameObject.SetActive(false);
            this.maskReview.SetActive(false);
            // Daily achievements get the alternate background and a gradient on the name.
            if ((this.AchievementInfo != null) && (this.AchievementInfo.DailyFlg != 0L))
            {
                this.sprBg.spriteName = "A_UI_Achievement_Base_02";
                this.lblName.applyGradient = true;
                this.lblName.gradientTop = this.gradTop;
                this.lblName.gradientBottom = this.gradBottom;
            }
            if (bAchieved)
            {
                // Received: the button stays visible but disabled (or the review button is masked)
                // and the received stamp shows; not received: the button is enabled or the review
                // button is unmasked.
                if (bReceived)
                {
                    if (this.isReviewAchieve)
                    {
                        this.btnReview.gameObject.SetActive(true);
                        this.maskReview.SetActive(true);
                    }
                    else
                    {
                        this.btnReceive.gameObject.SetActive(true);
                        this.btnReceive.isEnabled = false;
                    }
                    this.sprReceived.gameObject.SetActive(true);
                }
                else
                {
                    if (this.isReviewAchieve)
                    {
                        this.btnReview.gameObject.SetActive(true);
                        this.maskReview.SetActive(false);
                    }
                    else
                    {
                        this.btnReceive.gameObject.SetActive(true);
                        this.btnReceive.isEnabled = true;
                    }
                    this.sprReceived.gameObject.SetActive(false);
                }
                this.lblRateNum.gameObject.SetActive(true);
                if (this.AchievementInfo.ConditionType != 1L)
                {
                    // Plain progress ratio, for example step 3 and maxstep 10 give a slider of 0.3
                    // and a label built from 3 and 10.
                    float progress = ((float) step) / ((float) maxstep);
                    this.sldRate.value = progress;
                    this.lblRateNum.text = string.Format(Localization.Get("Label_Achv_Progress"), step, maxstep);
                }
                else
                {
                    // For ConditionType 1 the slider uses 1 if received, else 0, divided by
                    // maxstep, and the label shows that 1 or 0 over step; with maxstep 1 and
                    // received, the slider is full.
                    this.sldRate.value = ((bReceived ? ((long) 1L) : ((long) 0L)) / ((float) maxstep));
                    this.lblRateNum.text = string.Format(Localization.Get("Label_Achv_Progress"), bReceived ? 1 : 0, step);
                }
                // The badge shows for achieved rows, except a review achievement whose reward has
                // not been received.
                this.sprBadge.gameObject.GetComponent<UISprite>().alpha = ((this.isReviewAchieve && !bReceived) ? 0f : 1f);
            }
            else
            {
                // Unachieved rows hide the badge and show either a disabled receive button or the
                // masked review button, plus a plain step/maxstep progress.
                this.sprBadge.gameObject.GetComponent<UISprite>().alpha = 0f;
                if (this.isReviewAchieve)
                {
                    this.btnReview.gameObject.SetActive(true);
                    this.maskReview.SetActive(true);
                }
                else
                {
                    this.btnReceive.gameObject.SetActive(true);
                    this.btnReceive.isEnabled = false;
                }
                this.sprReceived.gameObject.SetActive(false);
                this.sldRate.gameObject.SetActive(true);
                float rate = ((float) step) / ((float) maxstep);
                this.sldRate.value = rate;
                this.lblRateNum.gameObject.SetActive(true);
                this.lblRateNum.text = string.Format(Localization.Get("Label_Achv_Progress"), step, maxstep);
            }
        }

        public void setMgr(AchievementManager m)
        {
            this.mgr = m;
        }

        private void Update()
        {
        }
    }
}
