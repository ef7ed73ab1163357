using System.Collections.Generic;
using Model.Master;

namespace Network
{
    /// <summary>
    /// Callback that receives the fetched list of ShopProduct master records.
    /// </summary>
    public interface IGetShopProductListListener
    {
        void OnGetShopProductList(List<ShopProduct> list);
    }
}
