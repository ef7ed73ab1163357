using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the sell equipment request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SellEquipmentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSellEquipment(SellEquipmentResponse response);
			void OnSellEquipmentFailed(string errorCode, SellEquipmentResponse response);
		}
		private IEventListener listener { get; set; }

		public SellEquipmentListener(IEventListener listener) {
			this.listener = listener;
			Response = new SellEquipmentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSellEquipment(Response as SellEquipmentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSellEquipmentFailed(errorCode, Response as SellEquipmentResponse);
			}
		}
	}
}
