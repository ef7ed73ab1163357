using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena get rival list request: posts /arena/getRivalList with the fields below and the session id.
	/// </summary>
	public class ArenaGetRivalListRequest : ContainerHttpRequest
	{
		public ArenaGetRivalListRequest(string arenaSeasonId, string forceChange, string refreshFlg) : base(GameConfig.Game_Server_Url + "/arena/getRivalList")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["force_change"] = forceChange;
			Body["refresh_flg"] = refreshFlg;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, string forceChange, string refreshFlg, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaGetRivalListRequest(arenaSeasonId, forceChange, refreshFlg), target, options);
		}
	}
}
