/*
 * Forwards the result of a master update date request to one IEventListener. It sends the preset
 * CommonGetMasterUpdateDateResponse on success or the error code on failure.
 */
using UnityEngine;
using System;

namespace Network
{
	public class CommonGetMasterUpdateDateListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCommonGetMasterUpdateDate(CommonGetMasterUpdateDateResponse response);
			void OnCommonGetMasterUpdateDateFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public CommonGetMasterUpdateDateListener(IEventListener listener) {
			this.listener = listener;
			// Created up front so success has a typed object; if Response later holds another
			// type, the as cast passes null.
			Response = new CommonGetMasterUpdateDateResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonGetMasterUpdateDate(Response as CommonGetMasterUpdateDateResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnCommonGetMasterUpdateDateFailed(errorCode);
			}
		}	
	}
}
