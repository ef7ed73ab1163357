using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The barter enter request: posts /barter/enter with the session id.
	/// </summary>
	public class BarterEnterRequest : ContainerHttpRequest
	{
		public BarterEnterRequest() : base(GameConfig.Game_Server_Url + "/barter/enter")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new BarterEnterRequest(), target, options);
		}
	}
}
