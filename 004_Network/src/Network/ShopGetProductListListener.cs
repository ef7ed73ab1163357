using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop get product list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopGetProductListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopGetProductList(ShopGetProductListResponse response);
			void OnShopGetProductListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopGetProductListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopGetProductListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetProductList(Response as ShopGetProductListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetProductListFailed(errorCode);
			}
		}
	}
}
