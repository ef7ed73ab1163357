/*
 * Groups one barter's master row with its goods, and reports whether any goods have IsNew == 1,
 * either overall or within one material type.
 */
using System.Collections.Generic;

namespace Next.Barter.Data
{
	public class Inventory
	{
		public Model.Master.ParsedBarter Barter { get; set; }

		public List<GoodsData> GoodsList { get; set; }

		public bool IsExistNewGoods()
		{
			return GoodsList.Exists(x => x.UserMaterial.IsNew == 1);
		}

		public bool IsExistNewGoods(long type)
		{
			var categoryList = GoodsList.FindAll(x => x.Material.Type == type);
			return categoryList.Exists(x => x.UserMaterial.IsNew == 1);
		}
	}
}
