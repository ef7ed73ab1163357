/*
 * Reports a chat stamp selection request back to one IEventListener. It sends the response object
 * made in the constructor on success, or the error code on failure.
 */
using UnityEngine;
using System;

namespace Network
{
	public class ChatSelectChatStampListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnChatSelectChatStamp(ChatSelectChatStampResponse response);
			void OnChatSelectChatStampFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public ChatSelectChatStampListener(IEventListener listener) {
			this.listener = listener;
			Response = new ChatSelectChatStampResponse();
		}

		protected override void success() {
			// Both callbacks are skipped, not queued, once Utils.Methods.IsDestroyedObject reports
			// the listener, so the result is then lost.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnChatSelectChatStamp(Response as ChatSelectChatStampResponse);
			}
		}
		
		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnChatSelectChatStampFailed(errorCode);
			}
		}	
	}
}
