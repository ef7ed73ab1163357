/*
 * Returns the server date request outcome to a caller. The constructor stores the IEventListener
 * and an empty CommonGetServerDateResponse, and success or error invokes the matching method.
 */
using UnityEngine;
using System;

namespace Network
{
	public class CommonGetServerDateListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCommonGetServerDate(CommonGetServerDateResponse response);
			void OnCommonGetServerDateFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public CommonGetServerDateListener(IEventListener listener) {
			this.listener = listener;
			Response = new CommonGetServerDateResponse();
		}

		protected override void success() {
			// Skips the callback when IsDestroyedObject reports the listener, so no call goes to
			// it then.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonGetServerDate(Response as CommonGetServerDateResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonGetServerDateFailed(errorCode);
			}
		}	
	}
}
