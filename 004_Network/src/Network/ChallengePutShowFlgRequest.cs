/*
 * Builds and sends a challenge/putShowFlg call whose body holds an achievement group id list
 * string and the session id.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengePutShowFlgRequest : ContainerHttpRequest
{
    public ChallengePutShowFlgRequest(string achievementGroupIdList) : base(GameConfig.Game_Server_Url + "/challenge/putShowFlg")
	{
		// The list is sent as the single string given, with no splitting or joining here.
		Body["achievement_group_id_list"] = (object)achievementGroupIdList;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string achievementGroupIdList, RequestOption[] options)
	{
		ChallengePutShowFlgRequest request = new ChallengePutShowFlgRequest(achievementGroupIdList);
		CipherHttpRequest.send(request, target, options);
	}
}

}
