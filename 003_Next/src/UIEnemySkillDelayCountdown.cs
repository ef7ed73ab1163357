/*
 * Shows a skill countdown gauge that follows an enemy on screen and switches to alert colours once
 * fewer than alertTime seconds remain. Initialize must be called with the enemy first, because
 * Update does nothing until then. After that, each frame Update destroys the widget if the enemy
 * is gone or dying, repositions it, and picks normal or alert styling from the inherited nowTime.
 * UpdateCountdown copies the inherited gauge fill onto the alert gauge, and CancelCountdown plays
 * the cancel tweens.
 */
using UnityEngine;

namespace Next
{
    public class UIEnemySkillDelayCountdown : UiCountdown
    {
        /// <summary>
        /// Compared against nowTime; for example, nowTime 2.5 selects the red alert styling and 3.0
        /// selects normal.
        /// </summary>
        const float alertTime = 3;

        [SerializeField]
        UISprite alertGaugeSprite;

        [SerializeField]
        Transform offsetTransform;

        [SerializeField]
        TweenScale cancelTweenScale;

        [SerializeField]
        TweenAlpha cancelTweenAlpha;

        [SerializeField]
        TweenAlpha alertTweenAlpha;

        CharacterCtrl enemyCtrl;

        Color normalGaugeColor = new Color(1.0f, 0.52f, 0.0f, 1.0f);
        Color alertGaugeColor = new Color(1.0f, 0.0f, 0.0f, 1.0f);

        Color normalTopColor = new Color(1.0f, 1.0f, 1.0f, 1.0f);
        Color normalBottomColor = new Color(0.91f, 0.91f, 0.91f, 1.0f);
        Color alertTopColor = new Color(1.0f, 0.5f, 0.29f, 1.0f);
        Color alertBottomColor = new Color(0.85f, 0.0f, 0.0f, 1.0f);

        Vector3 offset = new Vector3(-75, 110, 0);

        bool isInitialize;

        void Update()
        {
            // Without this guard, the null enemyCtrl below would destroy the widget before
            // Initialize has run.
            if (!isInitialize)
            {
                return;
            }

            if (enemyCtrl == null || enemyCtrl.Status.IsDying)
            {
                Destroy(gameObject);
                return;
            }

            // Reapplied every frame, so any other change to offsetTransform's local position is
            // overwritten.
            offsetTransform.localPosition = offset;

            // Tracks the enemy's InitialPositon projected through the 3D camera, not the enemy's
            // current position.
            transform.localPosition = BattleUtility.GetPositionToScreen(BattleUtility.Instance.Battle3DMainCamera, enemyCtrl.InitialPositon);

            if (nowTime < alertTime)
            {
                gaugeSprite.color = alertGaugeColor;
                count.gradientTop = alertTopColor;
                count.gradientBottom = alertBottomColor;
                alertTweenAlpha.enabled = true;
            }
            else
            {
                gaugeSprite.color = normalGaugeColor;
                count.gradientTop = normalTopColor;
                count.gradientBottom = normalBottomColor;
                alertTweenAlpha.enabled = false;
                // Disabling the tween does not reset the alpha, so the alert gauge is hidden
                // explicitly here.
                alertGaugeSprite.alpha = 0;
            }
        }

        public void Initialize(CharacterCtrl enemyCtrl)
        {
            this.enemyCtrl = enemyCtrl;

            gaugeType = GaugeType.SecondGauge;

            isInitialize = true;
        }

        public override void UpdateCountdown(float time)
        {
            base.UpdateCountdown(time);

            // Copied after the base update so that both gauges show the same fill.
            alertGaugeSprite.fillAmount = gaugeSprite.fillAmount;
        }

        public override void CancelCountdown()
        {
            // Both cancel tweens are optional and are skipped when not assigned.
            if (cancelTweenScale != null)
            {
                cancelTweenScale.PlayForward();
            }

            if (cancelTweenAlpha != null)
            {
                cancelTweenAlpha.PlayForward();
            }

            StartCoroutine(WaitDestroy(0.5f));
        }
    }
}
