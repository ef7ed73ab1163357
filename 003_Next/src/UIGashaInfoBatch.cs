/*
 * Shows the gacha-info badge only while gv.Instance.GashaInfoFlg equals 1; any other value hides
 * it.
 */
using Bellero;
using UnityEngine;

namespace Next
{
    /// <summary>
    /// ガシャ情報メニューのBatch表示を行う。
    /// </summary>
    public class UIGashaInfoBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// 表示する場合はtrue
        /// </summary>
        protected override bool isBatchDisp()
        {
            return gv.Instance.GashaInfoFlg == 1;
        }
    }
}
