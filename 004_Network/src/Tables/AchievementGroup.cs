/*
 * Table accessor for achievement groups. It reaches the shared instance through MasterLinkage and
 * turns each raw record into a ParsedAchievementGroup by way of the model factory. Caching and
 * lookups come from CacheableTableBase.
 */
namespace Tables
{
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class AchievementGroup : CacheableTableBase<ParsedAchievementGroup> 
	{
		public static AchievementGroup Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.AchievementGroup; } }

		public override ParsedAchievementGroup ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.AchievementGroup.createAchievementGroup(Hashtable);
			var parsedRecord = 	new ParsedAchievementGroup(record);
			return parsedRecord;
		}	
	}
}
