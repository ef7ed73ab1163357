using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of ShopCurrency master records.
    /// </summary>
    public interface IGetShopCurrencyListListener
    {
        void OnGetShopCurrencyList(List<ShopCurrency> list);
    }
}
