using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the message bulk message request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class MessageBulkMessageListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnMessageBulkMessage(MessageBulkMessageResponse response);
			void OnMessageBulkMessageFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public MessageBulkMessageListener(IEventListener listener) {
			this.listener = listener;
			Response = new MessageBulkMessageResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageBulkMessage(Response as MessageBulkMessageResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMessageBulkMessageFailed(errorCode);
			}
		}
	}
}
