using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Tips master records.
    /// </summary>
    public interface IGetTipsListListener
    {
        void OnGetTipsList(List<Tips> list);
    }
}
