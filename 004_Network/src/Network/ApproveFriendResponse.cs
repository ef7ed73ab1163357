/*
 * Fills FriendList and RequestList from the response's "friend_list" and "request_list" entries,
 * then signals completion.
 */
using System.Collections.Generic;
using Model;

namespace Network
{
    public class ApproveFriendResponse : ResponseBase
    {
        public List<Friend> FriendList;

        public List<Friend> RequestList;

        public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
        {
            FriendList = new List<Friend>();
            // The key is indexed directly, so both keys must be present and hold a List<object>.
            // Otherwise the indexer or the foreach throws before complete runs.
            foreach (object item in response["friend_list"] as List<object>)
            {
                FriendList.Add(Friend.createFriend(item as Dictionary<string, object>));
            }
            RequestList = new List<Friend>();
            foreach (object item in response["request_list"] as List<object>)
            {
                RequestList.Add(Friend.createFriend(item as Dictionary<string, object>));
            }
            complete();
        }




		public ApproveFriendResponse():base()
		{
		}
	}
}
