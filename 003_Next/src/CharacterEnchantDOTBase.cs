/*
 * Base for effects that deal damage at fixed intervals. Each update first runs the common
 * countdown and removal, then, only in the Active phase with no skill in use and while the effect
 * still exists, counts down dotTime. When dotTime reaches zero, it resets to the subclass's
 * interval, works out the damage from the value type and amount, and applies it with the damage
 * motion turned off. Subclasses supply the interval and may replace how damage is taken or
 * reported.
 */
using UnityEngine;
using static Constant;
using Tables;

namespace Next
{
    /// <summary>
    /// 持続ダメージ効果ベース
    /// </summary>
    public abstract class CharacterEnchantDOTBase : CharacterEnchant
    {
        /// <summary>
        /// 持続ダメージ残り時間
        /// </summary>
        protected float dotTime;

        /// <summary>
        /// くわえさせたキャラクター
        /// </summary>
        protected CharacterCtrl refCharacterCtrl;


        /// <summary>
        /// 持続ダメージ間隔時間
        /// </summary>
        protected abstract float dotIntervalTime { get; }

        /// <summary>
        /// 推移更新、残り時間更新
        /// </summary>
        /// <param name="ctrl"></param>
        public override void UpdateInferenceAndRestTime(CharacterCtrl ctrl)
        {
            // Runs first, so the effect may already have lost its effect object when the checks
            // below return early.
            base.UpdateInferenceAndRestTime(ctrl);

            // No countdown happens outside the Active phase or during a skill, so ticks pause.
            if (!IsEnableEffect())
            {
                return;
            }

            if (!IsExist(ctrl))
            {
                return;
            }

            // The character is stored here so CalcDOTDamage and TakeDOTDamage, which take no
            // character argument, can reach it.
            this.refCharacterCtrl = ctrl;

            // dotTime starts at 0, so the first eligible update deals damage at once.
            dotTime -= TimeCtrl.GetDeltaTime(TimeCtrl.Group.Other);
            if (0f < dotTime)
            {
                return;
            }

            // The reset discards any overshoot: with interval 1.0 and frames of 0.3, damage lands
            // on the first frame and then every fourth frame (1.0 − 1.2 = −0.2).
            dotTime = this.dotIntervalTime;

            // 持続ダメージ計算
            int damage = CalcDOTDamage();

            // 一時的にダメージは演出なし
            this.refCharacterCtrl.IsDamageMotion = false;

            TakeDOTDamage(damage);

            // Damage motion is turned back on right after the tick, so only DOT damage is shown
            // without a motion.
            this.refCharacterCtrl.IsDamageMotion = true;

            // 貢献度送信
            SendContributedPoint(damage, this.refCharacterCtrl.Status.HP.MaxValue);
        }

        /// <summary>
        /// 毒ダメージ有効かどうか
        /// </summary>
        protected bool IsEnableEffect()
        {
            if (PhaseManager.Instance.NowPhaseType != PhaseType.Active)
                return false;

            if (SkillState.IsAnyOneUsingSkill() == true)
                return false;

            return true;
        }

        /// <summary>
        /// 持続ダメージ計算
        /// </summary>
        protected virtual int CalcDOTDamage()
        {
            // Value types other than Ratio and IncreaseFixed leave the damage at 0, and that 0 is
            // still passed to TakeDOTDamage.
            int Damage = 0;

            if (this.ValueType == ValueType.Ratio)
            {
                // Ratio takes a share of maximum HP, with the fraction cut off: 0.05 × 130 = 6.5
                // becomes 6.
                Damage = (int)(Amount * this.refCharacterCtrl.Status.HP.MaxValue);
                // Ensures at least 1 damage per tick: 0.001 × 300 = 0.3 is cut to 0, which is
                // raised to 1.
                Damage = Mathf.Max(1, Damage);//持続ダメージが残HPの割合と設定されていて最大HPが小数値になった時、ダメージ計算が0になってしまい希に０ダメージが発生してしまうのを防ぐ
            }
            else if (this.ValueType == ValueType.IncreaseFixed)
            {
                // Fixed amounts are rounded to the nearest whole number, so 2.6 deals 3.
                Damage = Mathf.RoundToInt(Amount);
            }

            return Damage;
        }

        /// <summary>
        /// 持続ダメージを受ける
        /// </summary>
        protected virtual void TakeDOTDamage(int Damage)
        {
            // HPを減らす
            this.refCharacterCtrl.TakeDamage(Damage, null, Constant.AttackType.AbnormalDamage, Constant.AttackRangeType.None, Constant.FinishType.Normal, Constant.DamageType.Poizon, Constant.DamageMotionType.None);
        }

        /// <summary>
        /// 貢献度送信
        /// </summary>
        protected virtual void SendContributedPoint(int damage, int maxHp)
        {
            // エンチャントによる割合ダメージは貢献度に影響させない。
        }
    }
}
