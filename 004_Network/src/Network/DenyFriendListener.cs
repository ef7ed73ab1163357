using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the deny friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class DenyFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnDenyFriend(DenyFriendResponse response);
			void OnDenyFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public DenyFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new DenyFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnDenyFriend(Response as DenyFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnDenyFriendFailed(errorCode);
			}
		}
	}
}
