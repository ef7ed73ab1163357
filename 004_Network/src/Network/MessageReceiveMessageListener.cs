using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the message receive message request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class MessageReceiveMessageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnMessageReceiveMessage(MessageReceiveMessageResponse response);
			void OnMessageReceiveMessageFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public MessageReceiveMessageListener(IEventListener listener) {
			this.listener = listener;
			Response = new MessageReceiveMessageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageReceiveMessage(Response as MessageReceiveMessageResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageReceiveMessageFailed(errorCode);
			}
		}
	}
}
