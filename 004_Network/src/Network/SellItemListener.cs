using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the sell item request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SellItemListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSellItem(SellItemResponse response);
			void OnSellItemFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public SellItemListener(IEventListener listener) {
			this.listener = listener;
			Response = new SellItemResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSellItem(Response as SellItemResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSellItemFailed(errorCode);
			}
		}
	}
}
