/*
 * Table accessor for quest boosts. It exposes the shared instance held by MasterLinkage and parses
 * each raw record into a ParsedQuestBoost via the model factory.
 */
namespace Tables
{
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class QuestBoost : CacheableTableBase<ParsedQuestBoost> 
	{
		public static QuestBoost Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestBoost; } }

		public override ParsedQuestBoost ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.QuestBoost.createQuestBoost(Hashtable);
			var parsedRecord = 	new ParsedQuestBoost(record);
			return parsedRecord;
		}	
	}
}
