/*
 * Records the assist counts, the last reward date, and the gained and total friend points on the
 * response. Before completing, it writes a separate friend_point value into the shared user data.
 */
using ModelsUtil;
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// アシスト報酬を受け取る
	/// </summary>
	public class HomeGetAssistRewardResponse : ResponseBase
	{
		public long FriendAssistCount;
		public long OtherAssistCount;
		public string LastAssistRewardGetDate;
		public long GetFriendPoint;
		public long TotalFriendPoint;

		public HomeGetAssistRewardResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			FriendAssistCount = ModelsHelper.OptionallyGetValue<long>(response, "friend_assist_count", 0L, true);
			OtherAssistCount = ModelsHelper.OptionallyGetValue<long>(response, "other_assist_count", 0L, true);
			LastAssistRewardGetDate = ModelsHelper.OptionallyGetValue<string>(response, "last_assist_reward_get_date", string.Empty, true);
			GetFriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "get_friend_point", 0L, true);
			TotalFriendPoint = ModelsHelper.OptionallyGetValue<long>(response, "total_friend_point", 0L, true);
			// This reads the friend_point key, not total_friend_point, and it is the only value in
			// this handler that changes shared state.
			gv.Instance.UserData.SetFriendPoint(ModelsHelper.OptionallyGetValue<long>(response, "friend_point", 0L, true));
			complete();
		}
		#endregion
	}
}
