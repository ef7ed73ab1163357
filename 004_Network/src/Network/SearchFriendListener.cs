using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the search friend request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SearchFriendListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSearchFriend(SearchFriendResponse response);
			void OnSearchFriendFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public SearchFriendListener(IEventListener listener) {
			this.listener = listener;
			Response = new SearchFriendResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSearchFriend(Response as SearchFriendResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSearchFriendFailed(errorCode);
			}
		}
	}
}
