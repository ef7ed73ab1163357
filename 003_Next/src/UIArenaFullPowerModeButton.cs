/*
 * Toggle button for a full-power arena mode that pushes its state to an on-sprite, a shared global
 * flag and the status display. Turning the mode on needs DP at or above the maximum in the first
 * entry of the max-value list. If DP is lower, the player is offered a recovery item or currency
 * recovery, and either path retries the toggle, which checks DP again.
 */
using Bellero;

namespace Next
{
    public class UIArenaFullPowerModeButton : MyMonoBehaviour
    {
        [UnityEngine.SerializeField]
        private UnityEngine.GameObject onSprite;

        public System.Action OnChangeValue;

        private bool value;
        public bool Value
        {
            get
            {
                return value;
            }
            // Every assignment re-applies all side effects and fires OnChangeValue, even when the
            // value does not change.
            set
            {
                this.value = value;

                onSprite.SetActive(this.value);

                UniqueComponent<gv>.Instance.IsActiveArenaFullPowerMode = this.value;
                UniqueComponent<UIStatus>.Instance.SetEnargyFullPowerMode(this.value);

                if (OnChangeValue != null)
                {
                    OnChangeValue();
                }
            }
        }

        /// <summary>
        /// スーパーモードを切り替える。
        /// </summary>
        public void OnToggleFullPowerMode()
        {
            if (!Value)
            {
                // The constant is the middle TimeSpan argument, so it is read as minutes.
                System.TimeSpan recoverTime = new System.TimeSpan(0, (int)Tables.ConstantProperty.Instance.GetInt64("DP_RECOVER_TIME"), 0);
                long nowDp = UniqueComponent<gv>.Instance.CurrentDp(recoverTime);
                if (nowDp < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp)
                {
                    // Both the recovery callback and the alternate callback call the toggle again,
                    // so the mode turns on only if DP has since reached the maximum.
                    SolutionItemActivity.UseSolutionItem(Constant.ItemCategory.RecoverEnergy, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxDp, nowDp, () =>
                    {
                        gameObject.RequireComponent<UseCurrencyActivity>().DpRecover(() =>
                        {
                            OnToggleFullPowerMode();
                        });
                    }, () => { OnToggleFullPowerMode(); }, null, null);
                }
                else
                {
                    Value = true;
                }
            }
            else
            {
                Value = false;
            }
        }
    }
}
