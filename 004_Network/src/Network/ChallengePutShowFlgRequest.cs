using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The challenge shown-flag request: posts /challenge/putShowFlg with the fields below and the session id.
	/// </summary>
	public class ChallengePutShowFlgRequest : ContainerHttpRequest
	{
		public ChallengePutShowFlgRequest(string achievementGroupId) : base(GameConfig.Game_Server_Url + "/challenge/putShowFlg")
		{
			Body["achievement_group_id"] = achievementGroupId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string achievementGroupId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ChallengePutShowFlgRequest(achievementGroupId), target, options);
		}
	}
}
