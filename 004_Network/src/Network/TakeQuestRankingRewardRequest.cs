/*
 * Builds a quest/takeRankingReward call that carries a ranking id string and the session id, and
 * sends it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class TakeQuestRankingRewardRequest : ContainerHttpRequest
{
    public TakeQuestRankingRewardRequest(string questRankingIds) : base(GameConfig.Game_Server_Url + "/quest/takeRankingReward")
	{
		// The string is stored as given, without splitting.
		Body["quest_ranking_ids"] = (object)questRankingIds;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string questRankingIds, RequestOption[] options)
	{
		TakeQuestRankingRewardRequest request = new TakeQuestRankingRewardRequest(questRankingIds);
		CipherHttpRequest.send(request, target, options);
	}
}

}
