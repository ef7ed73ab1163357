/*
 * Returns an image fetch request's result to one IEventListener. It forwards Response on success
 * and the error code on failure, unless IsDestroyedObject reports the listener.
 */
using UnityEngine;
using System;

namespace Network
{
	public class GetImageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetImage(GetImageResponse response);
			void OnGetImageFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public GetImageListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetImageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				// The as cast passes null if Response is no longer a GetImageResponse.
				listener.OnGetImage(Response as GetImageResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnGetImageFailed(errorCode);
			}
		}	
	}
}
