/*
 * Shows a player rank-up effect during a battle result step and moves the result container to its
 * next step once the effect is done. TryOpenPlayerRankUpPopup registers OnEndStep, stores a finish
 * action that forces the next step, then runs the check. Equal ranks finish only once the exp
 * interpolation ends. A rank change first switches the effect on, and a later check finishes once
 * both the animation and the interpolation have ended.
 */
namespace Next
{
    using System;
    using UnityEngine;

    public class UiPlayerRankUpEffectController : MonoBehaviour
    {
        [SerializeField]
        private UiBattleResultRewardExpEntry refResultExp;

        [SerializeField]
        private GameObject refRankUpEffect;

        [SerializeField]
        private Animator refEffectAnimator;

        /// <summary>終了通知</summary>
        private Action onFinish;

        #region callback
        /// <summary>ステップ終了通知</summary>
        public void OnEndStep()
        {
            // Hides the effect when the container reports the step has ended.
            this.refRankUpEffect.SetActive(value:false);
        }
        #endregion

        public void TryOpenPlayerRankUpPopup(ResultPhaseUiContainer ResultContainer)
        {
            // ステップ終了通知のコールバックを登録する
            ResultContainer.AddEndStepEvent(this.OnEndStep);

            onFinish = () =>
            {
                ResultContainer.NextStepForcively();
            };

            // Runs only after onFinish is assigned, because both finishing branches call it.
            TryPlayPlayerRankUpEffect();
        }

        /// <summary>プレイヤーのランクアップエフェクト再生</summary>
        private void TryPlayPlayerRankUpEffect()
        {
            long baseRank = refResultExp.BaseRank;
            long nowRank = refResultExp.NowRank;

            // ベースランクと現在のランクが同じならなにもしない
            if (baseRank == nowRank)
            {
                // 補完演出が終わっていればこのまま次のステップへ進む
                if (refResultExp.IsEndInterpolation())
                {
                    onFinish();
                }
                // If interpolation is still running, nothing happens until the check is repeated.
                return;
            }

            // ランクが上がっておりエフェクト再生中であるなら再生終了待ち
            if (refRankUpEffect.activeSelf)
            {
                // エフェクトを再生し終わっており
                // かつ演出を再生し終わっていれば、ステップ終了通知をリクエスト
                if (IsEndEffect() && refResultExp.IsEndInterpolation())
                {
                    onFinish();
                }
                return;
            }

            // Activation alone never finishes the step; a later check does.
            refRankUpEffect.SetActive(true);
        }

        /// <summary>ランクアップエフェクト終了待ち</summary>
        private bool IsEndEffect()
        {
            // 再生時間が(0.0〜1.0)で正規化された時間を超えており再生終了を意味する1.0を超えるなら
            if (refEffectAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f)
            {
                // エフェクトの再生が終了している
                return true;
            }

            return false;
        }
    }
}
