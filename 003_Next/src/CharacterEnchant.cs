/*
 * Base state for a timed effect placed on a character: its type, remaining and full time, value
 * type and amount, effect object and model colour. A Time of -1 marks a permanent effect that
 * never ends. UpdateInferenceAndRestTime counts time down only in the Active phase while no skill
 * is in use, and removes the effect object and colour once the effect no longer exists. Subclasses
 * add behaviour on top of that per-frame update.
 */
using static Constant;
using Tables;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// キャラクター付与効果
    /// </summary>
    public class CharacterEnchant : MonoBehaviour
    {
        /// <summary>
        /// 効果種類
        /// </summary>
        [SerializeField] protected EnchantType type;

        /// <summary>
        /// 効果残り時間
        /// </summary>
        [SerializeField] private float time;

        /// <summary>
        /// 種類にアクセス
        /// </summary>
        public EnchantType Type
        {
            get { return this.type; }
            set { this.type = value; }
        }

        /// <summary>
        /// 残り効果時間アクセス
        /// </summary>
        public float Time
        {
            get { return this.time; }
            set { this.time = value; }
        }

        /// <summary>
        /// 全効果時間
        /// </summary>
        public float TimeMax { get; set; }

        /// <summary>
        /// 計算種類
        /// </summary>
        public ValueType ValueType { get; set; }

        /// <summary>
        /// 増減値・増減率
        /// </summary>
        public float Amount { get; set; }

        /// <summary>
        /// エフェクト
        /// </summary>
        public EffectCtrl Effect { get; set; }

        /// <summary>
        /// 色発光
        /// </summary>
        public ModelColorSetting ModelColor { get; set; }

        /// <summary>
        /// 効果終了フラグ
        /// </summary>
        public bool IsEnd
        {
            get
            {
                // A permanent effect (Time -1) never reports an end, whatever its other state.
                if (IsParmanent())
                {
                    return false;
                }

                // Otherwise it has ended once the remaining time reaches 0 or below, for example
                // after a long frame takes it to -0.01.
                if (0 < this.time)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// 付与者
        /// </summary>
        public CharacterCtrl RefEnchanter { get; set; }

        /// <summary>
        /// 特定付与者専用フラグ（相手ターン終了時に削除するか無視する）
        /// </summary>
        public bool IsSpecific { get; set; }

        /// <summary>
        /// 破棄時
        /// </summary>
        protected void OnDestroy()
        {
            // Passes null because cleanup here does not use the character; calling it again later
            // does nothing, since both references are cleared.
            DestroyEffectAndRevertColor(null);
        }

        /// <summary>
        /// 付与
        /// </summary>
        /// <param name="target"></param>
        public virtual void Enter(CharacterCtrl target)
        {
        }

        /// <summary>
        /// 推移更新、残り時間更新
        /// </summary>
        /// <param name="ctrl"></param>
        public virtual void UpdateInferenceAndRestTime(CharacterCtrl ctrl)
        {
            // Permanent effects skip the countdown and the removal check, so this method never
            // removes them.
            if (IsParmanent())
            {
                return;
            }

            // Time is frozen while any skill is in use.
            if (SkillState.IsAnyOneUsingSkill())
            {
                return;
            }

            // The remaining time only counts down in the Active phase, using the Other time
            // group's delta.
            if (PhaseManager.Instance.NowPhaseType == global::Constant.PhaseType.Active)
            {
                Time -= TimeCtrl.GetDeltaTime(TimeCtrl.Group.Other);
            }

            // Only the effect object and model colour are removed here; this component itself
            // stays on the character.
            if (!IsExist(ctrl))
            {
                DestroyEffectAndRevertColor(ctrl);
            }
        }

        /// <summary>
        /// エフェクトとモデル色の破棄（内部状態も戻す）
        /// </summary>
        public virtual void DestroyEffectAndRevertColor(CharacterCtrl ctrl)
        {
            // The reference is cleared after finishing, so repeated calls do not finish the same
            // effect twice.
            if (Effect != null)
            {
                Effect.OnFinish();
                Effect = null;
            }

            if (ModelColor != null)
            {
                GameObject.Destroy(ModelColor);
                ModelColor = null;
            }
        }

        /// <summary>
        /// 永続かどうか
        /// </summary>
        public virtual bool IsParmanent()
        {
            // Compared through IsEquarl, not ==, to test a float Time against -1.
            return PassiveSkillUtility.IsEquarl(Time, -1);
        }

        /// <summary>
        /// 効果がプラスかどうか
        /// </summary>
        public bool IsPositiveEffect()
        {
            return IsPositiveEffect(ValueType, Amount);
        }

        /// <summary>
        /// 効果がプラスかどうか
        /// </summary>
        public static bool IsPositiveEffect(ValueType EffectValueType, float EffectAmount)
        {
            // IncreaseFixed is always a gain and DecreaseFixed always a loss; a Ratio below 1,
            // such as 0.8, counts as a loss.
            if (EffectValueType == ValueType.IncreaseFixed)
                return true;
            if (EffectValueType == ValueType.DecreaseFixed)
                return false;
            else if (EffectValueType == ValueType.Ratio && EffectAmount < 1f)
                return false;

            // Every other case counts as positive, including a Ratio of exactly 1 and any other
            // value type.
            return true;
        }

        /// <summary>
        /// 効果が存在しているかどうか
        /// </summary>
        protected bool IsExist(CharacterCtrl Ctrl)
        {
            // An effect stops existing when its time has run out, its character is dying, or the
            // battle is in its Result phase.
            if (IsEnd)
            {
                return false;
            }

            if (Ctrl.Status.IsDying)
            {
                return false;
            }

            if (PhaseManager.Instance.NowPhaseType == global::Constant.PhaseType.Result)
            {
                return false;
            }

            return true;
        }
    }
}
