/*
 * Parses the friend reply into seven public lists, one per response key, plus a friend point
 * total. The total is also pushed into the shared user data before the completion callback runs.
 * The raw response is kept in a field so the private list parser can read from it after success.
 */
using ModelsUtil;
using System.Collections.Generic;
using Utils;

namespace Network
{
	/// <summary>
	/// フレンド情報一覧取得
	/// </summary>
	public class GetFriendListResponse : ResponseBase
	{
		public List<Model.Friend> FriendList;
		public List<Model.Friend> ApplyList;
		public List<Model.Friend> RequestList;
		public List<Model.Friend> RecommendList;
		public List<Model.FriendLog> FriendLog;
		public List<Model.FriendMessage> FriendMessage;
		public List<Model.BlockUser> BlockUserList;
		private Dictionary<string, object> response;
		public long FriendPoint { get; private set; }

		public GetFriendListResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Kept so ParseFriendList can look up keys; before success runs this field is null and
			// that parser would throw.
			this.response = response;
			// フレンドリスト
			FriendList = ModelUserMethods.ParseToList<Model.Friend>("friend_list", response, (d1) => { return Model.Friend.createFriend(d1); });
			// フレンド申請
			ApplyList = ModelUserMethods.ParseToList<Model.Friend>("apply_list", response, (d1) => { return Model.Friend.createFriend(d1); });
			// フレンド要求
			RequestList = ModelUserMethods.ParseToList<Model.Friend>("request_list", response, (d1) => { return Model.Friend.createFriend(d1); });
			// おすすめフレンドリスト
			RecommendList = ModelUserMethods.ParseToList<Model.Friend>("recommend_list", response, (d1) => { return Model.Friend.createFriend(d1); });
			//フレンドログリスト
			FriendLog = ModelUserMethods.ParseToList<Model.FriendLog>("friend_log", response, (d1) => { return Model.FriendLog.createFriendLog(d1); });
			//フレンドメッセージリスト
			FriendMessage = ModelUserMethods.ParseToList<Model.FriendMessage>("friend_message", response, (d1) => { return Model.FriendMessage.createFriendMessage(d1); });
			//ブロックリストフレンドリスト
			BlockUserList = ModelUserMethods.ParseToList<Model.BlockUser>("block_user_list", response, (d1) => { return Model.BlockUser.createBlockUser(d1); });
			//フレンドポイント
			FriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L, true);

			// The point value is written to the global user data as well as kept on FriendPoint,
			// so both hold the same value.
			gv.Instance.UserData.SetFriendPoint(FriendPoint);
			complete();
		}

		/// <summary>
		/// Builds friends from one key of the stored response. A missing key or a non-list value
		/// gives an empty list, and each element is cast with as, so a non-dictionary element
		/// reaches createFriend as null.
		/// </summary>
		private List<Model.Friend> ParseFriendList(string key)
		{
			List<Model.Friend> list = new List<Model.Friend>();
			object value;
			if (response.TryGetValue(key, out value))
			{
				List<object> obj = value as List<object>;
				if (obj != null)
				{
					foreach (var res in obj)
					{
						list.Add(Model.Friend.createFriend(res as Dictionary<string, object>));
					}
				}
			}
			return list;
		}
		#endregion
	}
}
