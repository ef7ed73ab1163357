using System;
using Model.Master;

namespace Next.Shop.Currency
{
	/// <summary>Asks before a monthly pass is bought: what it is and for how many days it lasts.</summary>
	public class UIMonthlyTicket : UIShopConfirmPopup
	{
		public enum Result
		{
			Yes,
			No,
		}

		private static UIMonthlyTicket instance;

		public static UIMonthlyTicket Instance
		{
			get { return instance = Find(instance); }
		}

		public override void Setup()
		{
			instance = this;
			base.Setup();
		}

		public void Open(ParsedShopCurrency shopCurrency, Action<Result> onResult)
		{
			Ask(Localization.Format("Text_Shop_MonthlyTicketConfirm", shopCurrency.Name, shopCurrency.Quantity), yes => onResult(yes ? Result.Yes : Result.No));
		}
	}
}
