using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The block get list request: posts /block/getList with the session id.
	/// </summary>
	public class BlockGetListRequest : ContainerHttpRequest
	{
		public BlockGetListRequest() : base(GameConfig.Game_Server_Url + "/block/getList")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new BlockGetListRequest(), target, options);
		}
	}
}
