using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Title master records.
    /// </summary>
    public interface IGetTitleListListener
    {
        void OnGetTitleList(List<Title> list);
    }
}
