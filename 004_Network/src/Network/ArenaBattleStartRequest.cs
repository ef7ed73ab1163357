using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena battle start request: posts /arenaBattle/start with the session id.
	/// </summary>
	public class ArenaBattleStartRequest : ContainerHttpRequest
	{
		public ArenaBattleStartRequest() : base(GameConfig.Game_Server_Url + "/arenaBattle/start")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaBattleStartRequest(), target, options);
		}
	}
}
