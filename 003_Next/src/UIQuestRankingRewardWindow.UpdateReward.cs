using System.Collections.Generic;
using Next.Quest.Data;

namespace Next
{
	public partial class UIQuestRankingRewardWindow
	{
		/// <summary>Shows the reward taken (the first of the list): the ranks it is for and what it gives.</summary>
		private void UpdateReward(List<QuestRankingRewardData> rewardDatalist)
		{
			if (rewardDatalist.Count == 0)
			{
				return;
			}
			UpdateRewardName(rewardDatalist[0].Reward);
			questRankingReward.SetData(rewardDatalist[0]);
		}
	}
}
