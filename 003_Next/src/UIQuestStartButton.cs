/*
 * Intercepts a button's click when a multi-battle room is selected: the click first compares the
 * user's currency with a configured amount, and if it is short, asks for Yes/No confirmation
 * before running the button's original handlers. Awake runs setup when Unity wakes the component.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
    public partial class UIQuestStartButton : MonoBehaviour
    {
        [SerializeField]
        private GameObject singleQuestObjects;

        [SerializeField]
        private GameObject makeRoomObjects;

        [SerializeField]
        private GameObject entryRoomObjects;

        [SerializeField]
        private UILabel stValueLabel;

        void Awake()
        {
            this.setup();
        }

        public static void HookStartButton(UIButton button)
        {
            // With no selected room the button is left unchanged, so its own handlers fire
            // directly.
            if (UniqueComponent<gv>.Instance.SelectMultiBattleRoom == null) { return; }

            var hooked = button.onClick;
            // The fresh list leaves the wrapper as the only onClick delegate, and the captured
            // original list runs later through hooked.
            button.onClick = new List<EventDelegate>();
            EventDelegate.Add(button.onClick, () => {

                var needSt = Tables.ConstantProperty.Instance.GetInt64("CURRENCY_USING_MULTIBATTLE_CONTINUE");
                if (UniqueComponent<gv>.Instance.UserData.Currency < needSt)
                {
                    // No is the default choice, and only Yes runs the original handlers; otherwise
                    // the click does nothing.
                    UIMessageBox.Instance.YesNo(
                        string.Empty,
                        "Label_Popup_MultiBattle_Continue_Notice",
                        string.Empty,
                        string.Empty,
                        (UIMessageBox.Selected selected) => {
                            if (selected == UIMessageBox.Selected.Yes) {
                                EventDelegate.Execute(hooked);
                            }
                        },
                        UIMessageBox.Selected.No,
                        null
                        );
                }
                else
                {
                    EventDelegate.Execute(hooked);
                }
            });
        }
    }
}
