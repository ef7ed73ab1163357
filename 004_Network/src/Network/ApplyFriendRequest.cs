using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The apply friend request: posts /friend/apply with the fields below and the session id.
	/// </summary>
	public class ApplyFriendRequest : ContainerHttpRequest
	{
		public ApplyFriendRequest(string targetUserId) : base(GameConfig.Game_Server_Url + "/friend/apply")
		{
			Body["target_user_id"] = targetUserId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string targetUserId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ApplyFriendRequest(targetUserId), target, options);
		}
	}
}
