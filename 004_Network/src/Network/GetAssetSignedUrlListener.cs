/*
 * Routes a signed asset URL request's outcome to one IEventListener. Success passes the
 * GetAssetSignedUrlResponse created in the constructor and error passes the code, both only while
 * the listener is not reported destroyed.
 */
using UnityEngine;
using System;

namespace Network
{
	public class GetAssetSignedUrlListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetAssetSignedUrl(GetAssetSignedUrlResponse response);
			void OnGetAssetSignedUrlFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public GetAssetSignedUrlListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetAssetSignedUrlResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				// Receives null if Response was swapped for another type.
				listener.OnGetAssetSignedUrl(Response as GetAssetSignedUrlResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnGetAssetSignedUrlFailed(errorCode);
			}
		}	
	}
}
