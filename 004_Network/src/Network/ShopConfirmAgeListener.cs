using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the shop confirm age request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ShopConfirmAgeListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnShopConfirmAge(ShopConfirmAgeResponse response);
			void OnShopConfirmAgeFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ShopConfirmAgeListener(IEventListener listener) {
			this.listener = listener;
			Response = new ShopConfirmAgeResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopConfirmAge(Response as ShopConfirmAgeResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnShopConfirmAgeFailed(errorCode);
			}
		}
	}
}
