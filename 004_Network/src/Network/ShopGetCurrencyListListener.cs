using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop get currency list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopGetCurrencyListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopGetCurrencyList(ShopGetCurrencyListResponse response);
			void OnShopGetCurrencyListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopGetCurrencyListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopGetCurrencyListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetCurrencyList(Response as ShopGetCurrencyListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetCurrencyListFailed(errorCode);
			}
		}
	}
}
