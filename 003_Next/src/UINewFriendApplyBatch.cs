/*
 * Shows the badge while at least one friend application is pending, that is, while
 * FriendApplyCount is above zero.
 */
using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// フレンド申請NEW！画像のUI
    /// </summary>
    public class UINewFriendApplyBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        override protected bool isBatchDisp()
        {
            return gv.Instance.FriendApplyCount > 0;
        }
    }
}
