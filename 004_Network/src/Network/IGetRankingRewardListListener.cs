using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of RankingReward master records.
    /// </summary>
    public interface IGetRankingRewardListListener
    {
        void OnGetRankingRewardList(List<RankingReward> list);
    }
}
