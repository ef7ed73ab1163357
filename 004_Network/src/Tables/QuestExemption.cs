/*
 * Table accessor for quest exemptions. It exposes the shared instance from MasterLinkage and
 * builds each ParsedQuestExemption from a raw record via the model factory.
 */
namespace Tables
{
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class QuestExemption : CacheableTableBase<ParsedQuestExemption> 
	{
		public static QuestExemption Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestExemption; } }

		public override ParsedQuestExemption ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.QuestExemption.createQuestExemption(Hashtable);
			var parsedRecord = 	new ParsedQuestExemption(record);
			return parsedRecord;
		}	
	}
}
