using System;
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// Holds the ids of the quest ranking rewards (master QuestRankingReward rows) that were taken.
	/// </summary>
	public class TakeQuestRankingRewardResponse : ResponseBase
	{
		public List<long> QuestRankingRewardList;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			QuestRankingRewardList = new List<long>();
			object list;
			if (response.TryGetValue("quest_ranking_reward", out list) && list is List<object>)
			{
				foreach (var id in (List<object>)list)
				{
					QuestRankingRewardList.Add(Convert.ToInt64(id));
				}
			}
			complete();
		}
	}
}
