/*
 * Builds a request to the challenge/getList path on the game server whose body carries only the
 * session id, and sends it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengeGetListRequest : ContainerHttpRequest
{
    public ChallengeGetListRequest() : base(GameConfig.Game_Server_Url + "/challenge/getList")
	{
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, RequestOption[] options)
	{
		ChallengeGetListRequest request = new ChallengeGetListRequest();
		CipherHttpRequest.send(request, target, options);
	}
}

}
