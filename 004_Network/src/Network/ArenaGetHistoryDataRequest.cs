using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena get history data request: posts /arena/getHistoryData with the fields below and the session id.
	/// </summary>
	public class ArenaGetHistoryDataRequest : ContainerHttpRequest
	{
		public ArenaGetHistoryDataRequest(string arenaSeasonId, string arenaHistoryId) : base(GameConfig.Game_Server_Url + "/arena/getHistoryData")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["arena_history_id"] = arenaHistoryId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, string arenaHistoryId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaGetHistoryDataRequest(arenaSeasonId, arenaHistoryId), target, options);
		}
	}
}
