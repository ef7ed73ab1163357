using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop buy currency request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopBuyCurrencyListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopBuyCurrency(ShopBuyCurrencyResponse response);
			void OnShopBuyCurrencyFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopBuyCurrencyListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopBuyCurrencyResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopBuyCurrency(Response as ShopBuyCurrencyResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopBuyCurrencyFailed(errorCode);
			}
		}
	}
}
