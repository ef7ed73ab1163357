/*
 * Delivers a room-leave request's result to one IEventListener. It sends Response on success and
 * the error code on failure, each skipped once the listener is reported destroyed.
 */
using UnityEngine;
using System;

namespace Network
{
	public class RoomLeaveListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnRoomLeave(RoomLeaveResponse response);
			void OnRoomLeaveFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public RoomLeaveListener(IEventListener listener) {
			this.listener = listener;
			// Preset so success can hand over a typed RoomLeaveResponse.
			Response = new RoomLeaveResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomLeave(Response as RoomLeaveResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnRoomLeaveFailed(errorCode);
			}
		}	
	}
}
