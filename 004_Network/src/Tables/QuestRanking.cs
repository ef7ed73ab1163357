/*
 * Table accessor for quest rankings. It exposes the shared instance from MasterLinkage and turns
 * each raw record into a ParsedQuestRanking via the model factory.
 */
namespace Tables
{
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class QuestRanking : CacheableTableBase<ParsedQuestRanking> 
	{
		public static QuestRanking Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestRanking; } }

		public override ParsedQuestRanking ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.QuestRanking.createQuestRanking(Hashtable);
			var parsedRecord = 	new ParsedQuestRanking(record);
			return parsedRecord;
		}	
	}
}
