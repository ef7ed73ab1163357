/*
 * Parses quest schedule records. ParseRecord hands each raw dictionary to
 * Model.Master.QuestSchedule.createQuestSchedule and wraps the result, and Instance returns the
 * object kept in MasterLinkage's Linkers.
 */
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Tables
{

public sealed class QuestSchedule : Tables.Utils.CacheableTableBase<ParsedQuestSchedule>
{
	public static QuestSchedule Instance
	{
		get
		{
			return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestSchedule;
		}
	}
		
	public override ParsedQuestSchedule ParseRecord(IDictionary<string, object> Hashtable)
	{
		Model.Master.QuestSchedule questSchedule = Model.Master.QuestSchedule.createQuestSchedule(Hashtable);
		return new ParsedQuestSchedule(questSchedule);
	}
}

}
