using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of RankingRewardDetail master records.
    /// </summary>
    public interface IGetRankingRewardDetailListListener
    {
        void OnGetRankingRewardDetailList(List<RankingRewardDetail> list);
    }
}
