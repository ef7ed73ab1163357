/*
 * Displays a countdown as a number and a fill gauge from the remaining time that the caller passes
 * in on each update. Once the time reaches zero, it fixes the display at "0" with a full gauge and
 * destroys its own GameObject half a second later. Subclasses can override the update and cancel
 * behaviour.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// カウントダウンUビューベースクラス
    /// </summary>
    public class UiCountdown : MonoBehaviour
    {
        [SerializeField]
        protected UISprite gaugeSprite;
        [SerializeField]
        protected UILabel count;

        public enum GaugeType
        {
            FullGauge,  // ゲージ満タンでカウントダウン
            SecondGauge // 1秒毎にゲージが変化
        }
        protected GaugeType gaugeType = GaugeType.FullGauge;
        /// <summary>
        /// 数値が０になったかどうか
        /// </summary>
        protected bool isZero;
        protected bool isDestroy;
        protected float nowTime;
        protected float maxTime;

        public void SetMaxTime(float maxTime)
        {
            this.maxTime = maxTime;
        }

        /// <summary>
        /// カウントを更新する
        /// </summary>
        public virtual void UpdateCountdown(float time)
        {
            nowTime = time;

            // Once zero is reached the display is frozen, though nowTime keeps recording the value
            // it was given.
            if (isZero)
            {
                return;
            }

            // 小数点を切り上げ
            int countNum = Mathf.CeilToInt(time);

            // ゲージを更新
            switch (gaugeType)
            {
                case GaugeType.FullGauge:
                    // Fills in proportion to the whole duration: with maxTime 10 and time 4, the
                    // fill is 0.4.
                    gaugeSprite.fillAmount = Mathf.InverseLerp(0, maxTime, time);
                    break;
                case GaugeType.SecondGauge:
                    // Fills with the fraction left in the current second: time 3.3 gives CeilToInt
                    // 4, and 1 - (4 - 3.3) = 0.3. A whole value such as 3.0 gives a full gauge.
                    float lerp = 1 - ((float)countNum - time);
                    gaugeSprite.fillAmount = Mathf.InverseLerp(0, 1f, lerp);
                    break;
            }

            isZero = (time <= 0);
            count.text = (isZero == false) ? countNum.ToString() : "0";

            if (isZero)
            {
                gaugeSprite.fillAmount = 1.0f;
                StartCoroutine(WaitDestroy(0.5f));
            }
        }

        /// <summary>
        /// カウントダウンをキャンセルする
        /// </summary>
        public virtual void CancelCountdown()
        {
            Destroy(gameObject);
        }

        /// <summary>
        /// 待機して消滅
        /// </summary>
        protected IEnumerator WaitDestroy(float waitTime)
        {
            // isDestroy keeps a second call from queuing another destroy.
            if (isDestroy)
            {
                yield break;
            }

            isDestroy = true;

            // しばらく演出を待機
            yield return new WaitForSeconds(waitTime);

            Destroy(gameObject);
        }
    }
}
