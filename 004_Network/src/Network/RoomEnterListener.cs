using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the room enter request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class RoomEnterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnRoomEnter(RoomEnterResponse response);
			void OnRoomEnterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public RoomEnterListener(IEventListener listener) {
			this.listener = listener;
			Response = new RoomEnterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnRoomEnter(Response as RoomEnterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnRoomEnterFailed(errorCode);
			}
		}
	}
}
