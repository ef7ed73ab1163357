/*
 * Shows the information-list badge when there is at least one what's-new entry or one apology
 * entry.
 */
using Model;
using Network;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// お知らせ一覧画面のBatch監視
    /// </summary>
    public class UINewInformationBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        override protected bool isBatchDisp()
        {
            return gv.Instance.WhatsNewCount > 0 || gv.Instance.ApologyCount > 0;
        }
    }
}
