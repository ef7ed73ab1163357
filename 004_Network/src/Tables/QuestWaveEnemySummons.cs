/*
 * Parses wave enemy summon records for CacheableTableBase: each raw dictionary goes through the
 * Model.Master factory and is wrapped in ParsedQuestWaveEnemySummons.
 */
using System.Collections.Generic;
using Model.Master;
using Network;

namespace Tables
{

public sealed class QuestWaveEnemySummons : Tables.Utils.CacheableTableBase<ParsedQuestWaveEnemySummons>
{
	/// <summary>
	/// This does not build a new object; it returns the one held by MasterLinkage.
	/// </summary>
	public static QuestWaveEnemySummons Instance
	{
		get
		{
			return UniqueComponent<MasterLinkage>.Instance.Linkers.QuestWaveEnemySummons;
		}
	}
		
	public override ParsedQuestWaveEnemySummons ParseRecord(IDictionary<string, object> Hashtable)
	{
		Model.Master.QuestWaveEnemySummons questWaveEnemySummons = Model.Master.QuestWaveEnemySummons.createQuestWaveEnemySummons(Hashtable);
		return new ParsedQuestWaveEnemySummons(questWaveEnemySummons);
	}
}

}
