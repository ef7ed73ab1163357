using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of ShopCountReset master records.
    /// </summary>
    public interface IGetShopCountResetListListener
    {
        void OnGetShopCountResetList(List<ShopCountReset> list);
    }
}
