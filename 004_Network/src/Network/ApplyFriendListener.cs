using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the apply friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ApplyFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnApplyFriend(ApplyFriendResponse response);
			void OnApplyFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ApplyFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new ApplyFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnApplyFriend(Response as ApplyFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnApplyFriendFailed(errorCode);
			}
		}
	}
}
