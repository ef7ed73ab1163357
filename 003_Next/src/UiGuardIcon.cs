/*
 * Shows a guard indicator and a hold gauge for one battle character, picked by the index that
 * Setup copies from CharacterStatus. Each frame, Update compares the icon's active state with
 * BattleViewData.Instance.IsGuardActive at that index. When the value flips on, it plays the start
 * scale tween; when it flips off, it resets scale, alpha and the loop tweens. When the start tween
 * finishes, OnFinishedGuardStartTweenScale starts the looping scale and alpha tweens.
 * SwitchGuardGauge fills the slider as time over pressWaitTime and has the linked UiSkillIcon fade
 * its icon while the gauge is shown.
 */
using UnityEngine;

namespace Next
{
    public class UiGuardIcon : MonoBehaviour
    {
        [SerializeField]
        private UISlider gaugeSlider;

        [SerializeField]
        private UISprite guardIcon;

        [SerializeField]
        private TweenScale guardStartTweenScale;

        [SerializeField]
        private TweenScale guardIconLoopTweenScale;

        [SerializeField]
        private TweenAlpha guardIconLoopTweenAlpha;

        [SerializeField]
        private UISprite guardIconAlphaSprite;

        [SerializeField]
        private UiSkillIcon skillIcon;

        /// <summary>
        /// Stays 0 until Setup runs, so Update reads slot 0 of IsGuardActive before then.
        /// </summary>
        private int index;

        /// <summary>
        /// Divisor for the gauge fill in SwitchGuardGauge; ChangePressWaitTime replaces it.
        /// </summary>
        private float pressWaitTime = 1.0f;

        private void Update()
        {
            if (this.guardIcon == null) return;

            var isGuardActive = BattleViewData.Instance.IsGuardActive[this.index];
            // Acts only when the flag changes, so the start tween plays once per activation
            // instead of restarting every frame.
            if(this.guardIcon.gameObject.activeSelf != isGuardActive)
            {
                this.guardIcon.gameObject.SetActive(isGuardActive);
                if (this.guardIcon.gameObject.activeSelf)
                {
                    this.guardStartTweenScale.ResetToBeginning();
                    this.guardStartTweenScale.PlayForward();
                }
                // On deactivation the scale goes back to 1, the alpha overlay becomes transparent
                // and both loop tweens are disabled, so the next activation starts from a neutral
                // look.
                if (!BattleViewData.Instance.IsGuardActive[this.index])
                {
                    this.guardIcon.transform.localScale = Vector3.one;
                    this.guardIconAlphaSprite.color = new Color(1, 1, 1, 0f);
                    this.guardIconLoopTweenScale.enabled = false;
                    this.guardIconLoopTweenAlpha.enabled = false;
                }
            }
        }

        public void Setup(CharacterStatus status)
        {
            this.index = status.Index;
        }

        public void SwitchGuardGauge(bool isEnable, float time)
        {
            if(this.gaugeSlider == null) return;

            // The skill icon fade is switched only when the gauge's visibility changes, not on
            // every call.
            if(this.gaugeSlider.gameObject.activeSelf != isEnable)
            {
                this.gaugeSlider.gameObject.SetActive(isEnable);
                this.skillIcon.SwitchSkillIconTweenAlpha(isEnable);
            }
            // With pressWaitTime 1.0 and time 0.25 the fill is 0.25. InverseLerp clamps, so 1.5
            // gives 1 and a negative time gives 0.
            this.gaugeSlider.value = Mathf.InverseLerp(0, this.pressWaitTime, time);
        }

        public void ChangePressWaitTime(float time)
        {
            this.pressWaitTime = time;
        }

        /// <summary>
        /// Shows the icon and plays the start tween and SE whatever IsGuardActive says. If the flag
        /// is false, the next Update hides the icon again.
        /// </summary>
        public void StartGuardIconEffect()
        {
            if (this.guardIcon != null)
            {
                this.guardIcon.gameObject.SetActive(true);
                this.guardIcon.transform.localScale = Vector3.one;
                this.guardIconAlphaSprite.color = new Color(1, 1, 1, 0f);
                this.guardStartTweenScale.ResetToBeginning();
                this.guardStartTweenScale.PlayForward();
                Sound.PlaySE("SE_UI_Guard");
            }
        }

        /// <summary>
        /// The loops are enabled here because the deactivation path in Update disables them.
        /// </summary>
        public void OnFinishedGuardStartTweenScale()
        {
            this.guardIconLoopTweenScale.enabled = true;
            this.guardIconLoopTweenAlpha.enabled = true;
            this.guardIconLoopTweenScale.ResetToBeginning();
            this.guardIconLoopTweenScale.PlayForward();
            this.guardIconLoopTweenAlpha.ResetToBeginning();
            this.guardIconLoopTweenAlpha.PlayForward();
        }

        /// <summary>
        /// If IsGuardActive is still true, the next Update sees the mismatch and shows the icon
        /// again with its start tween.
        /// </summary>
        public void DisableGuardIcon()
        {
            if (this.guardIcon != null)
            {
                this.guardIcon.gameObject.SetActive(false);
            }
        }
    }
}
