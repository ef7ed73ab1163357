/*
 * Forwards a room-make request's outcome to a caller's IEventListener. Success passes the
 * RoomMakeResponse made in the constructor, and error passes the code.
 */
using UnityEngine;
using System;

namespace Network
{
	public class RoomMakeListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnRoomMake(RoomMakeResponse response);
			void OnRoomMakeFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public RoomMakeListener(IEventListener listener) {
			this.listener = listener;
			Response = new RoomMakeResponse();
		}

		protected override void success() {
			// No callback runs when IsDestroyedObject reports the listener; the result is dropped.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomMake(Response as RoomMakeResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomMakeFailed(errorCode);
			}
		}	
	}
}
