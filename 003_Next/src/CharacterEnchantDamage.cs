using UnityEngine;

namespace Next
{
    /// <summary>
    /// ダメージ効果
    /// </summary>
    public class CharacterEnchantDamage : CharacterEnchant
    {
        /// <summary>
        /// 推移更新、残り時間更新
        /// </summary>
        /// <param name="ctrl"></param>
        public override void UpdateInferenceAndRestTime(CharacterCtrl ctrl)
        {
            // Adds no behaviour beyond the base countdown and cleanup.
            base.UpdateInferenceAndRestTime(ctrl);
        }
    }
}
