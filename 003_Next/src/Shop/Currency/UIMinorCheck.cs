using System;

namespace Next.Shop.Currency
{
	/// <summary>Asks a minor to confirm, with a guardian's consent, that the purchase may go on.</summary>
	public class UIMinorCheck : UIShopConfirmPopup
	{
		public enum Result
		{
			Yes,
			No,
		}

		private static UIMinorCheck instance;

		public static UIMinorCheck Instance
		{
			get { return instance = Find(instance); }
		}

		public override void Setup()
		{
			instance = this;
			base.Setup();
		}

		public void Open(Action<Result> onResult)
		{
			Ask(Localization.Get("Text_Shop_MinorCheck"), yes => onResult(yes ? Result.Yes : Result.No));
		}
	}
}
