using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The quest ranking take reward request: posts /quest/takeRankingReward with the fields below and the session id.
	/// </summary>
	public class TakeQuestRankingRewardRequest : ContainerHttpRequest
	{
		public TakeQuestRankingRewardRequest(string questRankingId) : base(GameConfig.Game_Server_Url + "/quest/takeRankingReward")
		{
			Body["quest_ranking_id"] = questRankingId;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string questRankingId, RequestOption[] options)
		{
			CipherHttpRequest.send(new TakeQuestRankingRewardRequest(questRankingId), target, options);
		}
	}
}
