/*
 * Reads the target user id, the friend points gained and the friend point total from a yell reply.
 * It then writes that total into the shared user data and calls complete.
 */
using System.Collections.Generic;

namespace Network
{
	public class FriendYellResponse_ : ResponseBase
	{
		private long tergetUserId;

		private long addFriendPoint;

		private long friendPoint;

		public long TergetUserId
		{
			get
			{
				return tergetUserId;
			}
		}

		public long AddFriendPoint
		{
			get
			{
				return addFriendPoint;
			}
		}

		public long FriendPoint
		{
			get
			{
				return friendPoint;
			}
		}

        public FriendYellResponse_() : base()
		{
		}

        public override void success(HttpRequestCompleteCallback Complete, DefaultHttpRequest.DefaultField Field, Dictionary<string, object> Response)
		{
			tergetUserId = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(Response, "target_user_id", 0L, true);
			addFriendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(Response, "add_friend_point", 0L, true);
			friendPoint = ModelsUtil.ModelsHelper.OptionallyGetValue<long>(Response, "friend_point", 0L, true);
			// SetFriendPoint receives the absolute "friend_point" value; "add_friend_point" is
			// only kept in AddFriendPoint and is not applied to the user data here.
			ModelUtilsExtensionMethodsAtGeneratedCode.SetFriendPoint(UniqueComponent<gv>.Instance.UserData, friendPoint);
			Complete();
		}
	}
}
