/*
 * Builds a challenge/takeReward call for one achievement group id plus the session id; send
 * creates it and dispatches it through CipherHttpRequest in one step.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengeTakeRewardRequest : ContainerHttpRequest
{
    public ChallengeTakeRewardRequest(string achievementGroupId) : base(GameConfig.Game_Server_Url + "/challenge/takeReward")
	{
		Body["achievement_group_id"] = (object)achievementGroupId;
		// SessionId is read when the request object is constructed.
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string achievementGroupId, RequestOption[] options)
	{
		ChallengeTakeRewardRequest request = new ChallengeTakeRewardRequest(achievementGroupId);
		CipherHttpRequest.send(request, target, options);
	}
}

}
