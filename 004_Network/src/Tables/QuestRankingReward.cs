/*
 * Turns each raw record dictionary into a Model.Master.QuestRankingReward through its factory and
 * wraps it in a ParsedQuestRankingReward. Instance returns the object held in MasterLinkage's
 * Linkers.
 */
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Tables
{

public sealed class QuestRankingReward : Tables.Utils.CacheableTableBase<ParsedQuestRankingReward>
{
	public static QuestRankingReward Instance
	{
		get
		{
			return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestRankingReward;
		}
	}
		
	public override ParsedQuestRankingReward ParseRecord(IDictionary<string, object> Hashtable)
	{
		Model.Master.QuestRankingReward questRankingReward = Model.Master.QuestRankingReward.createQuestRankingReward(Hashtable);
		return new ParsedQuestRankingReward(questRankingReward);
	}
}

}
