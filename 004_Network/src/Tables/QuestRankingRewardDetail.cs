/*
 * Table class for ranking reward detail records, built on CacheableTableBase. Instance reads the
 * shared object from UniqueComponent<MasterLinkage>.Instance.Linkers.
 */
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Tables
{

public sealed class QuestRankingRewardDetail : Tables.Utils.CacheableTableBase<ParsedQuestRankingRewardDetail>
{
	public static QuestRankingRewardDetail Instance
	{
		get
		{
			return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestRankingRewardDetail;
		}
	}
		
	/// <summary>
	/// This takes two steps: the Model.Master factory reads the dictionary, then the result is
	/// wrapped in the parsed type.
	/// </summary>
	public override ParsedQuestRankingRewardDetail ParseRecord(IDictionary<string, object> Hashtable)
	{
		Model.Master.QuestRankingRewardDetail questRankingRewardDetail = Model.Master.QuestRankingRewardDetail.createQuestRankingRewardDetail(Hashtable);
		return new ParsedQuestRankingRewardDetail(questRankingRewardDetail);
	}
}

}
