/*
 * Passes the outcome of a maintenance status check to a caller's IEventListener. Success hands
 * over the CheckMaintenanceStatResponse made in the constructor, and error hands over the code.
 */
using UnityEngine;
using System;

namespace Network
{
	public class CheckMaintenanceStatListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCheckMaintenanceStat(CheckMaintenanceStatResponse response);
			void OnCheckMaintenanceStatFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public CheckMaintenanceStatListener(IEventListener listener) {
			this.listener = listener;
			Response = new CheckMaintenanceStatResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCheckMaintenanceStat(Response as CheckMaintenanceStatResponse);
			}
		}
		
		protected override void error(string errorCode) {
			// Dropped silently when the listener is reported destroyed; nothing else in this class
			// sees the error code.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCheckMaintenanceStatFailed(errorCode);
			}
		}	
	}
}
