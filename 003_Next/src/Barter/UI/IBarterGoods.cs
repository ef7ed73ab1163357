/*
 * Contract for a barter goods view that holds one GoodsData, either set whole or refreshed from a
 * material list.
 */
using System.Collections.Generic;
using Next.Barter.Data;

namespace Next.Barter.UI {
    public interface IBarterGoods {
        GoodsData goodsData { get; }

        void SetGoodsData(GoodsData goodsData);
        void UpdateGoodsData(List<Model.Barter.Material> barterMaterialList);
    }
}
