using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of VipRankExp master records.
    /// </summary>
    public interface IGetVipRankExpListListener
    {
        void OnGetVipRankExpList(List<VipRankExp> list);
    }
}
