/*
 * Rebuilds the pending friend-application list from a cancel-friend reply, then signals
 * completion.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	/// <summary>
	/// フレンドリクエストキャンセルのレスポンス
	/// </summary>
	public class CancelFriendResponse : ResponseBase
	{
		public List<Model.Friend> ApplyList;

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ApplyList = new List<Model.Friend> ();
			// apply_list must exist and hold a List<object>. A missing key throws
			// KeyNotFoundException, and any other type makes the as-cast null, which foreach
			// rejects.
			foreach (object friend in response ["apply_list"] as List<object>) {
				ApplyList.Add(
					Model.Friend.createFriend (friend as Dictionary<string, object>)
					);
			}
			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
