/*
 * Passes a room-open request's outcome to one IEventListener, with Response on success and the
 * error code on failure.
 */
using UnityEngine;
using System;

namespace Network
{
	public class RoomOpenListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnRoomOpen(RoomOpenResponse response);
			void OnRoomOpenFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public RoomOpenListener(IEventListener listener) {
			this.listener = listener;
			Response = new RoomOpenResponse();
		}

		protected override void success() {
			// Guarded so a listener reported destroyed gets no call; a Response of any other type
			// arrives as null.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomOpen(Response as RoomOpenResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomOpenFailed(errorCode);
			}
		}	
	}
}
