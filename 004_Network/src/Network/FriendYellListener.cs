using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the friend yell request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class FriendYellListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnFriendYell(FriendYellResponse response);
			void OnFriendYellFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public FriendYellListener(IEventListener listener) {
			this.listener = listener;
			Response = new FriendYellResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnFriendYell(Response as FriendYellResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnFriendYellFailed(errorCode);
			}
		}
	}
}
