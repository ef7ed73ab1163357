/*
 * Builds a fresh list of Model.Friend from the friend_list entries of a search response.
 */
using System.Collections.Generic;

namespace Network
{
	public class SearchFriendResponse : ResponseBase
	{
		/// <summary>
		/// Public field, replaced with a new list on every success.
		/// </summary>
		public List<Model.Friend> FriendList;

		/// <summary>
		/// HTTPレスポンス後のヘッダー取得処理
		/// </summary>
		/// <param name="complete">終了処理コールバック</param>
		/// <param name="response">レスポンステーブル</param>
		public override void success( HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response )
		{
			//　獲得したフレンドリストを格納する
			FriendList = new List<Model.Friend>();
			// friend_list is required: a missing key throws KeyNotFoundException, and a value that
			// is not a List<object> becomes null and makes the foreach throw.
			foreach(object element in response["friend_list"] as List<object>){
			   	// Non-dictionary elements reach createFriend as null.
			   	FriendList.Add( Model.Friend.createFriend( element as Dictionary<string,object> ) );
			}
			
			// サーバ通信終了
			complete();
		}
	}
}
