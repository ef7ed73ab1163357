using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the room get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class RoomGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnRoomGetList(RoomGetListResponse response);
			void OnRoomGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public RoomGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new RoomGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnRoomGetList(Response as RoomGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnRoomGetListFailed(errorCode);
			}
		}
	}
}
