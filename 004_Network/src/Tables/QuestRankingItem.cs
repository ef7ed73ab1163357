/*
 * Turns raw quest ranking item records into ParsedQuestRankingItem objects for CacheableTableBase.
 * The shared instance is fetched from the MasterLinkage linkers rather than created here.
 */
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Tables
{

public sealed class QuestRankingItem : Tables.Utils.CacheableTableBase<ParsedQuestRankingItem>
{
	public static QuestRankingItem Instance
	{
		get
		{
			return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestRankingItem;
		}
	}
		
	public override ParsedQuestRankingItem ParseRecord(IDictionary<string, object> Hashtable)
	{
		Model.Master.QuestRankingItem questRankingItem = Model.Master.QuestRankingItem.createQuestRankingItem(Hashtable);
		return new ParsedQuestRankingItem(questRankingItem);
	}
}

}
