using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of VipRankReward master records.
    /// </summary>
    public interface IGetVipRankRewardListListener
    {
        void OnGetVipRankRewardList(List<VipRankReward> list);
    }
}
