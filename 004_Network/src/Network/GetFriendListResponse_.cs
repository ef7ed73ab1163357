/*
 * Parses the friend screen response into seven lists, each read from its own key through
 * ParseToList and a model factory method. It reads the friend point with a default of 0 and stores
 * it in the global user data. It then invokes the completion callback.
 */
using UnityEngine;
using System;
using ModelsUtil;


using System.Collections.Generic;
using Network;
using Utils;
using Model;
namespace Network
{
	public class GetFriendListResponse_:ResponseBase
	{
		public List<Model.Friend> FriendList = null;
		public List<Model.Friend> ApplyList = null;
		public List<Model.Friend> RequestList = null;
		public List<Model.Friend> RecommendList = null;
		public List<Model.FriendLog> FriendLog = null;
		public List<Model.FriendMessage> FriendMessage = null;
		public List<Model.BlockUser> BlockUserList = null;
		private long friendPoint = (long)0;
		Dictionary<string,object> response;

		public long FriendPoint
		{
			get
			{
				return friendPoint;	
			}
		}
		
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			// Kept so that ParseFriendList can read keys from the same response later.
			this.response = response;
			FriendList = Utils.ModelUserMethods.ParseToList<Model.Friend>("friend_list",response,(a)=>{
				return Model.Friend.createFriend(a);
			});
			ApplyList = Utils.ModelUserMethods.ParseToList<Model.Friend>("apply_list",response,(a)=>{
				return Model.Friend.createFriend(a);
			});
			RequestList = Utils.ModelUserMethods.ParseToList<Model.Friend>("request_list",response,(a)=>{
				return Model.Friend.createFriend(a);
			});
			RecommendList = Utils.ModelUserMethods.ParseToList<Model.Friend>("recommend_list",response,(a)=>{
				return Model.Friend.createFriend(a);
			});
			FriendLog = Utils.ModelUserMethods.ParseToList<Model.FriendLog>("friend_log",response, (a)=>{return Model.FriendLog.createFriendLog(a);});
			FriendMessage = Utils.ModelUserMethods.ParseToList<Model.FriendMessage>("friend_message",response, (a)=>{return Model.FriendMessage.createFriendMessage(a);});
			BlockUserList = Utils.ModelUserMethods.ParseToList<Model.BlockUser>("block_user_list",response, (a)=>{return Model.BlockUser.createBlockUser(a);});
			// An absent key gives 0, and that 0 is still written to the user data on the next
			// line.
			friendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<System.Int64>(response, "friend_point", (System.Int64)0, true);
			// This runs before complete(), so the callback already sees the updated friend point.
			UniqueComponent<gv>.Instance.UserData.SetFriendPoint(friendPoint);
			complete();
		}
		
		/// <summary>
		/// Returns an empty list when the key is missing or its value is not a List&lt;object&gt;.
		/// It needs success to have run first, because response is null before then and TryGetValue
		/// on it would throw.
		/// </summary>
		private List<Model.Friend> ParseFriendList(string key)
		{
			List<Model.Friend> list = new List<Model.Friend>();
			object elem;
			if (response.TryGetValue(key, out elem)) {
				var X = elem as List<object>;
				if (X != null) {
					foreach (var elem_dict in X) {
						list.Add(Model.Friend.createFriend(elem_dict as Dictionary<string, object>));
					}
				}
			}
			return list;
		}
	}
}
