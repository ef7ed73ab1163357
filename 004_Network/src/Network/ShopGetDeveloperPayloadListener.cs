using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop get developer payload request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopGetDeveloperPayloadListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopGetDeveloperPayload(ShopGetDeveloperPayloadResponse response);
			void OnShopGetDeveloperPayloadFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopGetDeveloperPayloadListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopGetDeveloperPayloadResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetDeveloperPayload(Response as ShopGetDeveloperPayloadResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopGetDeveloperPayloadFailed(errorCode);
			}
		}
	}
}
