/*
 * Connects a chat-message edit request to its caller. Response starts as an empty
 * ChatEditChatMessageResponse, success forwards it and error forwards the code, each only while
 * the stored listener is not reported destroyed.
 */
using UnityEngine;
using System;

namespace Network
{
	public class ChatEditChatMessageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnChatEditChatMessage(ChatEditChatMessageResponse response);
			void OnChatEditChatMessageFailed(String errorCode);
		}
		private IEventListener listener { get; set; }
		
		public ChatEditChatMessageListener(IEventListener listener) {
			this.listener = listener;
			Response = new ChatEditChatMessageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnChatEditChatMessage(Response as ChatEditChatMessageResponse);
			}
		}
		
		protected override void error(string errorCode) {
			// Without this check the call would reach a listener already reported destroyed.
			if (!Utils.Methods.IsDestroyedObject (listener)) {
				listener.OnChatEditChatMessageFailed(errorCode);
			}
		}	
	}
}
