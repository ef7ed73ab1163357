using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The block add request: posts /block/add with the fields below and the session id.
	/// </summary>
	public class BlockAddRequest : ContainerHttpRequest
	{
		public BlockAddRequest(string blockUserId) : base(GameConfig.Game_Server_Url + "/block/add")
		{
			Body["block_user_id"] = blockUserId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string blockUserId, RequestOption[] options)
		{
			CipherHttpRequest.send(new BlockAddRequest(blockUserId), target, options);
		}
	}
}
