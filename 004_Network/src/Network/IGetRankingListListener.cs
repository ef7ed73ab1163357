using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Ranking master records.
    /// </summary>
    public interface IGetRankingListListener
    {
        void OnGetRankingList(List<Ranking> list);
    }
}
