using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The challenge take reward request: posts /challenge/takeReward with the fields below and the session id.
	/// </summary>
	public class ChallengeTakeRewardRequest : ContainerHttpRequest
	{
		public ChallengeTakeRewardRequest(string achievementGroupId) : base(GameConfig.Game_Server_Url + "/challenge/takeReward")
		{
			Body["achievement_group_id"] = achievementGroupId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string achievementGroupId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ChallengeTakeRewardRequest(achievementGroupId), target, options);
		}
	}
}
