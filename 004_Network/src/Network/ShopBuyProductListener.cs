using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop buy product request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopBuyProductListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopBuyProduct(ShopBuyProductResponse response);
			void OnShopBuyProductFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopBuyProductListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopBuyProductResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopBuyProduct(Response as ShopBuyProductResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopBuyProductFailed(errorCode);
			}
		}
	}
}
