using System;
using Network;

namespace Next.Shop.Currency
{
	/// <summary>
	/// The age check before a purchase. The server answers with a status for the product (0 the
	/// purchase may go on, 1 a minor who must confirm, 2 and above refused) from the user's
	/// birthday: a registered birthday is sent at once, an unregistered one is asked for first
	/// (year, month and day inputs, "Year", "Month", "Day"). Yes with the server's status, or No
	/// when the user declines or the check fails, goes to the callback.
	/// </summary>
	public class UIInputBirthday : UIShopConfirmPopup
	{
		public enum InputResult
		{
			Yes,
			No,
		}

		private static UIInputBirthday instance;

		public static UIInputBirthday Instance
		{
			get { return instance = Find(instance); }
		}

		private UIInput yearInput;
		private UIInput monthInput;
		private UIInput dayInput;
		private Action<InputResult, long> onResult;
		private long shopCurrencyId;

		public override void Setup()
		{
			instance = this;
			base.Setup();
			ChildObjects.FindOrCreate(this, ref yearInput, "Year");
			ChildObjects.FindOrCreate(this, ref monthInput, "Month");
			ChildObjects.FindOrCreate(this, ref dayInput, "Day");
		}

		public void OpenInCaseUnregistered(Action<InputResult, long> onResult, long shopCurrencyId)
		{
			this.onResult = onResult;
			this.shopCurrencyId = shopCurrencyId;
			var birthday = UniqueComponent<gv>.Instance.UserData.Birthday;
			if (string.IsNullOrEmpty(birthday))
			{
				Ask(Localization.Get("Text_Shop_InputBirthday"), null);
				return;
			}
			var date = Utils.Methods.ParseToDateTime(birthday);
			ConfirmAge(date.Year.ToString(), date.Month.ToString(), date.Day.ToString());
		}

		protected override void Answer(bool yes)
		{
			base.Answer(yes);
			if (yes)
			{
				ConfirmAge(yearInput.value, monthInput.value, dayInput.value);
			}
			else
			{
				Report(InputResult.No, 0L);
			}
		}

		private void ConfirmAge(string year, string month, string day)
		{
			var listener = new RequestHelper.Listeners.ShopConfirmAge();
			listener.OnSucceeded = response => Report(InputResult.Yes, response.Status);
			listener.OnFailed = errorCode => Report(InputResult.No, 0L);
			RequestHelper.ShopConfirmAge(listener, year, month, day, shopCurrencyId.ToString(), new RequestOption.EnableFilter());
		}

		private void Report(InputResult result, long status)
		{
			var report = onResult;
			onResult = null;
			if (report != null)
			{
				report(result, status);
			}
		}
	}
}
