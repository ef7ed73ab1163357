using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The approve friend request: posts /friend/approve with the fields below and the session id.
	/// </summary>
	public class ApproveFriendRequest : ContainerHttpRequest
	{
		public ApproveFriendRequest(string friendApplyId) : base(GameConfig.Game_Server_Url + "/friend/approve")
		{
			Body["friend_apply_id"] = friendApplyId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string friendApplyId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ApproveFriendRequest(friendApplyId), target, options);
		}
	}
}
