using System;
using Model.Master;
using UnityEngine;

namespace Next.Shop.Currency
{
	/// <summary>
	/// One product of the currency shop: its name and price, for a monthly pass the days it still
	/// lasts, and its buy button (the item itself, clicked with OnClick).
	/// </summary>
	public class UIShopProductItem : MonoBehaviour
	{
		public delegate void PurchaseClickHandler(UIShopProductItem Clicked);

		private UILabel label;
		private PurchaseClickHandler onPurchaseClick;

		public ParsedShopCurrency ShopCurrencyData { get; private set; }

		/// <summary>
		/// An item of the product under ListParent (a copy of Node, or a new one without it); none
		/// for a product outside its display period (server time).
		/// </summary>
		public static UIShopProductItem create(UIShopProductItem Node, GameObject ListParent, ParsedShopCurrency ShopCurrency, Func<int> OnGetLeftAvailableDays, PurchaseClickHandler OnPurchaseClick)
		{
			var now = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			if ((!string.IsNullOrEmpty(ShopCurrency.DisplayStartDate) && Utils.Methods.ParseToDateTime(ShopCurrency.DisplayStartDate) > now)
				|| (!string.IsNullOrEmpty(ShopCurrency.DisplayEndDate) && Utils.Methods.ParseToDateTime(ShopCurrency.DisplayEndDate) < now))
			{
				return null;
			}
			var item = Node != null ? PrefabFactory.create(Node.gameObject, ShopCurrency.ProductKey, ListParent).GetComponent<UIShopProductItem>()
				: NGUITools.AddChild(ListParent, null).AddComponent<UIShopProductItem>();
			item.gameObject.name = ShopCurrency.ProductKey;
			item.gameObject.SetActive(true);
			item.ShopCurrencyData = ShopCurrency;
			item.onPurchaseClick = OnPurchaseClick;
			item.label = item.GetComponentInChildren<UILabel>(true) ?? item.gameObject.AddComponent<UILabel>();
			int leftDays = ShopCurrency.ItemId > 0 ? OnGetLeftAvailableDays() : 0;
			item.label.text = leftDays > 0 ? Localization.Format("Label_Shop_ProductLeftDays", ShopCurrency.Name, ShopCurrency.Price, leftDays)
				: Localization.Format("Label_Shop_Product", ShopCurrency.Name, ShopCurrency.Price);
			return item;
		}

		public void OnClick()
		{
			if (onPurchaseClick != null)
			{
				onPurchaseClick(this);
			}
		}
	}
}
