using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the keep equipment request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class KeepEquipmentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnKeepEquipment(KeepEquipmentResponse response);
			void OnKeepEquipmentFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public KeepEquipmentListener(IEventListener listener) {
			this.listener = listener;
			Response = new KeepEquipmentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnKeepEquipment(Response as KeepEquipmentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnKeepEquipmentFailed(errorCode);
			}
		}
	}
}
