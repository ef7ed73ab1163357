/*
 * Burn damage over time: it uses the common DOT countdown, with the tick interval taken from the
 * battle rules' burn setting, and applies each tick to the stored character.
 */
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 炎上効果
    /// </summary>
    public class CharacterEnchantBurn : CharacterEnchantDOTBase
    {
        /// <summary>
        /// 持続ダメージ間隔時間
        /// </summary>
		protected override float dotIntervalTime
        {
            // Read again each time the countdown restarts, so a change to the rule applies from
            // the next tick.
            get { return BattleUtility.Instance.BattleRules.Enchant.BurnDamageIntervalTime; }
        }

        /// <summary>
        /// 持続ダメージを受ける
        /// </summary>
		protected override void TakeDOTDamage(int Damage)
        {
            // HPを減らす
            this.refCharacterCtrl.TakeDamage(Damage, null, Constant.AttackType.AbnormalDamage, Constant.AttackRangeType.None, Constant.FinishType.Normal, Constant.DamageType.Poizon, Constant.DamageMotionType.None);
        }
    }
}
