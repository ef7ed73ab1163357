/*
 * Shows the free-gacha badge when GashaUtils reports, from the fetched free gacha list and the
 * next free charge time, that a free pull exists.
 */
using Model;
using Bellero;

namespace Next
{
    /// <summary>
    /// [取得したガシャリスト]と次回無料ガシャチャージ時刻から無料で引けるガシャがあると判定された場合、
    /// 「無料で引けるガシャがあります!」の画像アイコンを表示します
    /// </summary>
    public class UIFreeGashaAnnounceBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        protected override bool isBatchDisp()
        {
            // [取得したガシャリスト]が無い場合はbatch(NEWマーク)を表示させない
            if (gv.Instance.FreeFpGashaList == null)
            {
                return false;
            }

            long freeGasyaCheckResult = GashaUtils.IsNoPayGasha(gv.Instance.FreeFpGashaList, true, gv.Instance.NextFreeGashaChargeTime);
            // Only a result of exactly 1 counts; any other value hides the badge.
            return freeGasyaCheckResult == 1L;
        }
    }
}
