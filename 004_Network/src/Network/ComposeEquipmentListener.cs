using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the compose equipment request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ComposeEquipmentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnComposeEquipment(ComposeEquipmentResponse response);
			void OnComposeEquipmentFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ComposeEquipmentListener(IEventListener listener) {
			this.listener = listener;
			Response = new ComposeEquipmentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnComposeEquipment(Response as ComposeEquipmentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnComposeEquipmentFailed(errorCode);
			}
		}
	}
}
