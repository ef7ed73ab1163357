/*
 * Reports an image upload request's outcome to a caller. The constructor stores the IEventListener
 * and an empty PutImageResponse, and success or error calls the matching method.
 */
using UnityEngine;
using System;

namespace Network
{
	public class PutImageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnPutImage(PutImageResponse response);
			void OnPutImageFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public PutImageListener(IEventListener listener) {
			this.listener = listener;
			Response = new PutImageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnPutImage(Response as PutImageResponse);
			}
		}
		
		protected override void error(string errorCode) {
			// Skipped when the listener is reported destroyed, so the error code goes nowhere.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnPutImageFailed(errorCode);
			}
		}	
	}
}
