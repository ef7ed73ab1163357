using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena battle start battle request: posts /arenaBattle/startBattle with the fields below and the session id.
	/// </summary>
	public class ArenaBattleStartBattleRequest : ContainerHttpRequest
	{
		public ArenaBattleStartBattleRequest(string arenaSeasonId, string rivalUserId) : base(GameConfig.Game_Server_Url + "/arenaBattle/startBattle")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["rival_user_id"] = rivalUserId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, string rivalUserId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaBattleStartBattleRequest(arenaSeasonId, rivalUserId), target, options);
		}
	}
}
