using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The achievement take reward request: posts /achievement/takeReward with the fields below and the session id.
	/// </summary>
	public class AchievementTakeRewardRequest : ContainerHttpRequest
	{
		public AchievementTakeRewardRequest(string achievementList) : base(GameConfig.Game_Server_Url + "/achievement/takeReward")
		{
			Body["achievement_list"] = achievementList;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string achievementList, RequestOption[] options)
		{
			CipherHttpRequest.send(new AchievementTakeRewardRequest(achievementList), target, options);
		}
	}
}
