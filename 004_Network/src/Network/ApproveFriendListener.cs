using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the approve friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ApproveFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnApproveFriend(ApproveFriendResponse response);
			void OnApproveFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ApproveFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new ApproveFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnApproveFriend(Response as ApproveFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnApproveFriendFailed(errorCode);
			}
		}
	}
}
