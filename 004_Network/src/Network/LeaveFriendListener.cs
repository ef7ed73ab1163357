using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the leave friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class LeaveFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnLeaveFriend(LeaveFriendResponse response);
			void OnLeaveFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public LeaveFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new LeaveFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnLeaveFriend(Response as LeaveFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnLeaveFriendFailed(errorCode);
			}
		}
	}
}
