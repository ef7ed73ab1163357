using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of Resist master records.
    /// </summary>
    public interface IGetResistListListener
    {
        void OnGetResistList(List<Resist> list);
    }
}
