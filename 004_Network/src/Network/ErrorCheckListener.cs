/*
 * Relays an error check request's outcome straight to its IEventListener, with Response on success
 * and the code on failure.
 */
using UnityEngine;
using System;

namespace Network
{
	public class ErrorCheckListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnErrorCheck(ErrorCheckResponse response);
			void OnErrorCheckFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public ErrorCheckListener(IEventListener listener) {
			this.listener = listener;
			Response = new ErrorCheckResponse();
		}

		protected override void success() {
			// There is no destroyed-object check here, so the listener must still be usable when
			// this runs.
			listener.OnErrorCheck(Response as ErrorCheckResponse);
		}
		
		protected override void error(string errorCode) {
			listener.OnErrorCheckFailed(errorCode);
		}	
	}
}
