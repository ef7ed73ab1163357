/*
 * Reads two friend lists out of a response, one per key, and then signals completion. success
 * stores the response in a field, and ParseFriendList reads that field.
 */
using System.Collections.Generic;
using Model;

namespace Network
{
    public class ApplyFriendResponse : ResponseBase
    {
        public List<Friend> AppryList;

        public List<Friend> RecommendList;

        private Dictionary<string, object> response;

        public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
        {
            // This must run before the ParseFriendList calls, because they read this field instead
            // of taking the dictionary as an argument.
            this.response = response;
            AppryList = ParseFriendList("apply_list");
            RecommendList = ParseFriendList("recommend_list");
            complete();
        }

        private List<Friend> ParseFriendList(string key)
        {
            List<Friend> friends = new List<Friend>();
            object value;
            // If the key is missing, or its value is not a List<object>, the method returns an
            // empty list and does not throw.
            if (response.TryGetValue(key, out value))
            {
                List<object> entries = value as List<object>;
                if (entries != null)
                {
                    foreach (object item in entries)
                    {
                        friends.Add(Friend.createFriend(item as Dictionary<string, object>));
                    }
                }
            }
            return friends;
        }


		public ApplyFriendResponse():base()
		{
		}
	}
}
