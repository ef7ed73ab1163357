using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The cancel friend request: posts /friend/cancel with the fields below and the session id.
	/// </summary>
	public class CancelFriendRequest : ContainerHttpRequest
	{
		public CancelFriendRequest(string friendApplyId) : base(GameConfig.Game_Server_Url + "/friend/cancel")
		{
			Body["friend_apply_id"] = friendApplyId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string friendApplyId, RequestOption[] options)
		{
			CipherHttpRequest.send(new CancelFriendRequest(friendApplyId), target, options);
		}
	}
}
