/*
 * Builds a freeBattle/startBattle call for one rival user id plus the session id and dispatches it
 * through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class FreeBattleStartBattleRequest : ContainerHttpRequest
{
    public FreeBattleStartBattleRequest(string rivalUserId) : base(GameConfig.Game_Server_Url + "/freeBattle/startBattle")
	{
		// The rival id is stored even when null, so the key is always present.
		Body["rival_user_id"] = (object)rivalUserId;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string rivalUserId, RequestOption[] options)
	{
		FreeBattleStartBattleRequest request = new FreeBattleStartBattleRequest(rivalUserId);
		CipherHttpRequest.send(request, target, options);
	}
}

}
