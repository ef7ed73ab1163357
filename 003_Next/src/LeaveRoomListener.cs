/*
 * Leaves the realtime battle room and runs a callback when the leave process ends. The overload
 * without arguments shows a popup bound to the battle-end phase step.
 */
using RealtimeCommunication.Battle;
using System;

namespace Next
{
    public class LeaveRoomListener : ILeaveRoomListener
    {
        /// <summary>
        /// 退室を行います。
        /// </summary>
        /// <param name="onSucced">成功時のイベント</param>
        public static void LeaveRoom(Action onSucced)
        {
            var listener = new LeaveRoomListener();
            listener.OnSucceed = () =>
            {
                if (onSucced != null)
                    onSucced();
            };

            Methods.LeaveRoom(listener, null);
        }

        public static void LeaveRoom()
        {
            LeaveRoom(() =>
            {
                // The popup receives OnBattleEnd as its action, so the battle-end step is tied to
                // this popup.
                BattleStartup.ShowPopupWindow(PhaseManager.Instance.PhaseProcedure.OnBattleEnd);
            });
        }

        public Action OnSucceed { get; set; }

        /// <summary>
        /// Called when leaving ends. It only forwards to OnSucceed and does nothing when that is
        /// null.
        /// </summary>
        public void OnEndProcess()
        {
            if (OnSucceed != null)
                OnSucceed();
        }
    }
}
