/*
 * Rebuilds the incoming friend-request list from a deny-friend reply, then signals completion.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// フレンド申請を拒否した後のレスポンス
	/// </summary>
	public class DenyFriendResponse : ResponseBase
	{
		public List<Model.Friend> RequestList;
		
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			RequestList = new List<Model.Friend> ();
			// request_list must be present and be a List<object>. A missing key throws
			// KeyNotFoundException, and a wrong type makes foreach fail on null.
			foreach (object friend in response ["request_list"] as List<object>) {
				RequestList.Add(
					Model.Friend.createFriend (friend as Dictionary<string, object>)
				);
			}

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
