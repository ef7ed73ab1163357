/*
 * Freezes the Combo time group while this effect still has time left, and restores the Combo time
 * scale to 1 otherwise.
 */
namespace Next
{
    /// <summary>
    /// コンボタイム効果
    /// </summary>
    public class CharacterEnchantComboTime : CharacterEnchant
    {
        /// <summary>
        /// 推移更新、残り時間更新
        /// </summary>
        /// <param name="ctrl"></param>
        public override void UpdateInferenceAndRestTime(CharacterCtrl ctrl)
        {
            // The base update counts Time down first, so the check below sees this frame's
            // remaining time.
            base.UpdateInferenceAndRestTime(ctrl);

            // A permanent effect (Time -1) and an expired one both fall to the else branch, so the
            // Combo group runs normally for them.
            if (0.0f < Time)
            {
                TimeCtrl.SetTimeScale(TimeCtrl.Group.Combo, 0.0f);
            }
            else
            {
                TimeCtrl.SetTimeScale(TimeCtrl.Group.Combo, 1.0f);
            }
        }
    }
}
