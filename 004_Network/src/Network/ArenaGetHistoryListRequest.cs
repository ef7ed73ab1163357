using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena get history list request: posts /arena/getHistoryList with the fields below and the session id.
	/// </summary>
	public class ArenaGetHistoryListRequest : ContainerHttpRequest
	{
		public ArenaGetHistoryListRequest(string arenaSeasonId) : base(GameConfig.Game_Server_Url + "/arena/getHistoryList")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaGetHistoryListRequest(arenaSeasonId), target, options);
		}
	}
}
