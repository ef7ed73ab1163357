using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The block leave request: posts /block/leave with the fields below and the session id.
	/// </summary>
	public class BlockLeaveRequest : ContainerHttpRequest
	{
		public BlockLeaveRequest(string blockUserId) : base(GameConfig.Game_Server_Url + "/block/leave")
		{
			Body["block_user_id"] = blockUserId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string blockUserId, RequestOption[] options)
		{
			CipherHttpRequest.send(new BlockLeaveRequest(blockUserId), target, options);
		}
	}
}
