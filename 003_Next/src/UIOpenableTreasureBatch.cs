/*
 * Shows the badge when the user has at least one openable treasure box.
 */
using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// 開封可能な宝箱が存在する場合のBatch
    /// </summary>
    public class UIOpenableTreasureBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        override protected bool isBatchDisp()
        {
            // The null check comes first so that a missing list hides the badge instead of
            // throwing.
            return gv.Instance.ExtraUserData.OpenablaTreasureList != null
                    && gv.Instance.ExtraUserData.OpenablaTreasureList.Count > 0;
        }
    }
}
