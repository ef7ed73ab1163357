using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop use currency request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopUseCurrencyListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopUseCurrency(ShopUseCurrencyResponse response);
			void OnShopUseCurrencyFailed(string errorCode, ShopUseCurrencyResponse response);
		}
		private IEventListener listener { get; set; }

		public ShopUseCurrencyListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopUseCurrencyResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopUseCurrency(Response as ShopUseCurrencyResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopUseCurrencyFailed(errorCode, Response as ShopUseCurrencyResponse);
			}
		}
	}
}
