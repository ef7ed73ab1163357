/*
 * Builds a fresh friend list from the reply, creating one Friend model per entry, and then signals
 * completion.
 */
using ModelsUtil;
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// フレンドからキック
	/// </summary>
	public class LeaveFriendResponse : ResponseBase
	{
		public List<Model.Friend> FriendList;

		public LeaveFriendResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			FriendList = new List<Model.Friend>();
			// The indexer is used here, so a reply without friend_list, or with a non-list value
			// there, throws before complete runs.
			foreach (object obj in response["friend_list"] as List<object>)
			{
				FriendList.Add(Model.Friend.createFriend(obj as Dictionary<string, object>));
			}

			complete();
		}
		#endregion
	}
}
