using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The achievement get list request: posts /achievement/getList with the session id.
	/// </summary>
	public class AchievementGetListRequest : ContainerHttpRequest
	{
		public AchievementGetListRequest() : base(GameConfig.Game_Server_Url + "/achievement/getList")
		{
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
		{
			CipherHttpRequest.send(new AchievementGetListRequest(), target, options);
		}
	}
}
