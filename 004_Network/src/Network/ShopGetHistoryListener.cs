using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop get history request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopGetHistoryListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopGetHistory(ShopGetHistoryResponse response);
			void OnShopGetHistoryFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopGetHistoryListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopGetHistoryResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetHistory(Response as ShopGetHistoryResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetHistoryFailed(errorCode);
			}
		}
	}
}
