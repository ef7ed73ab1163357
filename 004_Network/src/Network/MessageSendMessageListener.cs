using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the message send message request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class MessageSendMessageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnMessageSendMessage(MessageSendMessageResponse response);
			void OnMessageSendMessageFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public MessageSendMessageListener(IEventListener listener) {
			this.listener = listener;
			Response = new MessageSendMessageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageSendMessage(Response as MessageSendMessageResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageSendMessageFailed(errorCode);
			}
		}
	}
}
