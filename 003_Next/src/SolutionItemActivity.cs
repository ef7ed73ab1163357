using System;
using System.Linq;
using Model.Master;
using Network;
using Next.Shop.Currency;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Refills a value (energy...) that is below its maximum with an item of its category: asks
	/// the user, then uses one item the user holds. With none held, onShortage runs (the refill
	/// with currency).
	/// </summary>
	public static class SolutionItemActivity
	{
		private class Receiver : UseItemListener.IEventListener
		{
			public Action OnUsed;
			public Action OnFailed;

			public void OnUseItem(UseItemResponse response)
			{
				if (OnUsed != null) OnUsed();
			}

			public void OnUseItemFailed(string errorCode)
			{
				if (OnFailed != null) OnFailed();
			}
		}

		public static void UseSolutionItem(Constant.ItemCategory category, long maxValue, long nowValue, Action onShortage, Action onUsed, Action onCancel, Action onFailed)
		{
			var held = UniqueComponent<gv>.Instance.UserData.ItemList.Where(x => x.Count > 0).ToList();
			Promisify.Fetch<ParsedItem>(onGot => RequestHelper.GetParsedItemListVer2(new RequestHelper.Listeners.Item(onGot), held.Select(x => x.ItemId).ToList()))
				.Then(masters =>
				{
					var item = held.FirstOrDefault(x => masters.Any(master => master.Id == x.ItemId && master.ItemCategoryId == (long)category));
					if (item == null)
					{
						if (onShortage != null) onShortage();
						return masters;
					}
					UIMessageBox.Instance.YesNo(string.Empty, string.Format(Localization.Get("Label_SolutionItem_Confirm"), nowValue, maxValue),
						"Label_MessageBox_Yes", "Label_MessageBox_No", selected =>
						{
							if (selected == UIMessageBox.Selected.Yes)
							{
								RequestHelper.UseItem(new Receiver { OnUsed = onUsed, OnFailed = onFailed }, item.ItemId.ToString(), "1", string.Empty, string.Empty);
							}
							else if (onCancel != null)
							{
								onCancel();
							}
						});
					return masters;
				});
		}
	}

	/// <summary>Refills with the game currency (the shop's "use currency" with its payment from the constant table).</summary>
	public class UseCurrencyActivity : MonoBehaviour, ShopUseCurrencyListener.IEventListener
	{
		private const string RecoverDpCode = "CURRENCY_USING_RECOVER_DP";

		private Action onRecovered;

		/// <summary>Refills the energy, after the user agrees to pay; onRecovered runs once it is done.</summary>
		public void DpRecover(Action onRecovered)
		{
			long payment = Tables.ConstantProperty.Instance.GetInt64(RecoverDpCode + "_PAYMENT");
			if (UniqueComponent<gv>.Instance.UserData.Currency < payment)
			{
				UICurrencyWindow.Instance.Open(null);
				return;
			}
			UIMessageBox.Instance.YesNo(string.Empty, string.Format(Localization.Get("Label_RecoverDp_Confirm"), payment),
				"Label_MessageBox_Yes", "Label_MessageBox_No", selected =>
				{
					if (selected == UIMessageBox.Selected.Yes)
					{
						this.onRecovered = onRecovered;
						RequestHelper.ShopUseCurrency(this, payment.ToString(), RecoverDpCode, null, null, null, new RequestOption.EnableFilter());
					}
				});
		}

		public void OnShopUseCurrency(ShopUseCurrencyResponse response)
		{
			if (onRecovered != null) onRecovered();
		}

		public void OnShopUseCurrencyFailed(string errorCode, ShopUseCurrencyResponse response)
		{
		}
	}
}
