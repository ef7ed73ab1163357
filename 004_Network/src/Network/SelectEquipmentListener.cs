using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the select equipment request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SelectEquipmentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSelectEquipment(SelectEquipmentResponse response);
			void OnSelectEquipmentFailed(string errorCode, SelectEquipmentResponse response);
		}
		private IEventListener listener { get; set; }

		public SelectEquipmentListener(IEventListener listener) {
			this.listener = listener;
			Response = new SelectEquipmentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectEquipment(Response as SelectEquipmentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectEquipmentFailed(errorCode, Response as SelectEquipmentResponse);
			}
		}
	}
}
