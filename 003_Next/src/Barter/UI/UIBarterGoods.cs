using System.Collections.Generic;
using Next.Barter.Data;
using UnityEngine;

namespace Next.Barter.UI
{
	/// <summary>
	/// One good of the exchange shop: its name and how many trades are left (or that it has no
	/// limit); the trade updates it from the materials the server answers.
	/// </summary>
	public class UIBarterGoods : MonoBehaviour, IBarterGoods
	{
		private UILabel label;

		public GoodsData goodsData { get; private set; }

		public void SetGoodsData(GoodsData goodsData)
		{
			this.goodsData = goodsData;
			if (label == null)
			{
				label = GetComponentInChildren<UILabel>(true) ?? gameObject.AddComponent<UILabel>();
			}
			label.text = goodsData.IsInifinity() ? goodsData.Material.Name
				: Localization.Format("Label_Barter_Rest", goodsData.Material.Name, goodsData.UserMaterial.Rest);
		}

		public void UpdateGoodsData(List<Model.Barter.Material> barterMaterialList)
		{
			var material = barterMaterialList.Find(x => x.Id == goodsData.UserMaterial.Id);
			if (material != null)
			{
				goodsData.UserMaterial = material;
				SetGoodsData(goodsData);
			}
		}
	}
}
