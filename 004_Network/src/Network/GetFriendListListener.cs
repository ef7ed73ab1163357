using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get friend list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetFriendListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetFriendList(GetFriendListResponse response);
			void OnGetFriendListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetFriendListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetFriendListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetFriendList(Response as GetFriendListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetFriendListFailed(errorCode);
			}
		}
	}
}
