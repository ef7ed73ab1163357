using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get equipment request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetEquipmentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetEquipment(GetEquipmentResponse response);
			void OnGetEquipmentFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetEquipmentListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetEquipmentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetEquipment(Response as GetEquipmentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetEquipmentFailed(errorCode);
			}
		}
	}
}
