/*
 * Shows the arena reward badge while gv.Instance.IsGettableArenaRankingReward is true.
 */
namespace Next
{
    using Bellero;

    /// <summary>
    /// アリーナの報酬獲得可能Batch。
    /// </summary>
    public class UIReceivableArenaRewardBatch : UINewAnnounceBatch
    {
        /// <summary>
        /// メニュー表示時の処理
        /// </summary>
        protected override bool isBatchDisp()
        {
            return gv.Instance.IsGettableArenaRankingReward;
        }
    }
}
