using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The challenge (achievement group) list request: posts /challenge/getList with the fields below and the session id.
	/// </summary>
	public class ChallengeGetListRequest : ContainerHttpRequest
	{
		public ChallengeGetListRequest() : base(GameConfig.Game_Server_Url + "/challenge/getList")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new ChallengeGetListRequest(), target, options);
		}
	}
}
