using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena get old ranking list request: posts /arena/getOldRankingList with the fields below and the session id.
	/// </summary>
	public class ArenaGetOldRankingListRequest : ContainerHttpRequest
	{
		public ArenaGetOldRankingListRequest(string arenaSeasonGroupId) : base(GameConfig.Game_Server_Url + "/arena/getOldRankingList")
		{
			Body["arena_season_group_id"] = arenaSeasonGroupId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonGroupId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaGetOldRankingListRequest(arenaSeasonGroupId), target, options);
		}
	}
}
