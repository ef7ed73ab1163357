/*
 * Main-menu badge, shown when a new title exists or at least one friend application is pending.
 */
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// メインメニュー画面のBatch監視
    /// </summary>
    public class UINewAnnounceMenuBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        override protected bool isBatchDisp()
        {
            bool dispflg = gv.Instance.IsNewTitle || gv.Instance.FriendApplyCount > 0;
            return dispflg;
        }
    }
}
