using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the cancel friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class CancelFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCancelFriend(CancelFriendResponse response);
			void OnCancelFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public CancelFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new CancelFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCancelFriend(Response as CancelFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCancelFriendFailed(errorCode);
			}
		}
	}
}
