using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena reset refresh count request: posts /arena/resetRefreshCount with the session id.
	/// </summary>
	public class ArenaResetRefreshCountRequest : ContainerHttpRequest
	{
		public ArenaResetRefreshCountRequest() : base(GameConfig.Game_Server_Url + "/arena/resetRefreshCount")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaResetRefreshCountRequest(), target, options);
		}
	}
}
