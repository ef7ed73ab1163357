using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The arena get ranking list request: posts /arena/getRankingList with the fields below and the session id.
	/// </summary>
	public class ArenaGetRankingListRequest : ContainerHttpRequest
	{
		public ArenaGetRankingListRequest(string arenaSeasonId, string rankNo, string friendFlg, string arenaRankId) : base(GameConfig.Game_Server_Url + "/arena/getRankingList")
		{
			Body["arena_season_id"] = arenaSeasonId;
			Body["rank_no"] = rankNo;
			Body["friend_flg"] = friendFlg;
			Body["arena_rank_id"] = arenaRankId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string arenaSeasonId, string rankNo, string friendFlg, string arenaRankId, RequestOption[] options)
		{
			CipherHttpRequest.send(new ArenaGetRankingListRequest(arenaSeasonId, rankNo, friendFlg, arenaRankId), target, options);
		}
	}
}
