/*
 * Shows the present badge only when PresentInfoFlg is 1 and NextPresentTime has zero or negative
 * ticks.
 */
using Model;
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// プレゼント配布NEW
    /// </summary>
    public class UISpecialPresentAnnounceBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        override protected bool isBatchDisp()
        {
            return gv.Instance.PresentInfoFlg == 1
                   && (gv.Instance.NextPresentTime.Ticks <= 0);
        }
    }
}
