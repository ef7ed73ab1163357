/*
 * Hides or shows the present button once from a constant-table flag, then each frame shows a label
 * with the next present time while that time is set, and enables the button only when no time is
 * set and the server date is not synchronizing. Pressing it replaces the current screen with
 * "SpecialPresent".
 */
using UnityEngine;

namespace Next
{
    //	広告動作
    public class UISpecialPresentButton : MyMonoBehaviour
    {
        //	広告テキスト
        [SerializeField]
        private UILabel presentTimeLabel;

        [SerializeField]
        private UIButton specialPresentButton;

        private void Awake()
        {
            // SP_PRESENT_VIEW_FLAG = 0 なら、画面上から消す。 1 なら実装
            long flag = Tables.ConstantProperty.Instance.GetInt64("SP_PRESENT_VIEW_FLAG");
            // Any flag value other than 1, including 0, deactivates the object, so Update never
            // runs.
            this.gameObject.SetActive(flag == 1);
        }

        private void Update()
        {
            var activeTime = UniqueComponent<gv>.Instance.NextPresentTime.Ticks > 0;
            if (activeTime)
            {
                UpdatePresentTime();
            }
            specialPresentButton.isEnabled = activeTime == false && UniqueComponent<Network.ServerDateSynchronizer>.Instance.IsSynchronizing() == false;

            // SetActive is called only when the state changes, not every frame.
            if (presentTimeLabel.gameObject.activeSelf != activeTime)
            {
                presentTimeLabel.gameObject.SetActive(activeTime);
            }
        }
        /// <summary>
        /// 時刻更新
        /// </summary>
	    private void UpdatePresentTime()
        {
            string presentTime;

			// One minute is added before formatting: a NextPresentTime of 12:34:30 shows as
			// "12:35".
			var updateTime = UniqueComponent<gv>.Instance.NextPresentTime + new System.TimeSpan(0, 1, 0);
			var dataTime = new System.DateTime(updateTime.Ticks);
			presentTime = dataTime.ToString("HH:mm");

            presentTimeLabel.text = Localization.Format("Label_Next_PresentTime", presentTime);
        }
        //	バナー押下
        public void OnClickSpecialPresentButton()
        {
            Bellero.Yatagarasu.Navigator.Replace("SpecialPresent", null);
        }
    }
}
