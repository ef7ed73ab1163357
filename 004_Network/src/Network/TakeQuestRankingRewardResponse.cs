/*
 * Replaces QuestRankingRewardList with the ids read from each "reward_list" element's
 * "quest_ranking_reward_id" value, converted to long, and then calls complete().
 */
using System;
using System.Collections.Generic;
using Network;
using Utils;
using ModelsUtil;

namespace Network
{
	public class TakeQuestRankingRewardResponse : ResponseBase
	{
		public List<long> QuestRankingRewardList = new List<long>();
		public TakeQuestRankingRewardResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			QuestRankingRewardList = Utils.ModelUserMethods.ParseToList<long>("reward_list",response,a=>{
				return Convert.ToInt64(a.TryGetValue("quest_ranking_reward_id")); 
			}); 
			complete();
		}
	}
}
