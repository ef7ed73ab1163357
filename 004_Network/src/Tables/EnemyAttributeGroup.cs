/*
 * Table accessor for enemy attribute groups. It reaches the shared instance through MasterLinkage
 * and turns each raw record into a ParsedEnemyAttributeGroup through the model factory; caching
 * comes from CacheableTableBase.
 */
namespace Tables
{
	using System.Collections.Generic;
	using Network;
	using Tables.Utils;
	using UnityLibs;

	using IEntry = System.Collections.Generic.KeyValuePair<string, object>;
	using Model.Master;

	public sealed class EnemyAttributeGroup : CacheableTableBase<ParsedEnemyAttributeGroup> 
	{
		public static EnemyAttributeGroup Instance { get { return UniqueComponent<MasterLinkage>.Instance.Linkers.EnemyAttributeGroup; } }

		public override ParsedEnemyAttributeGroup ParseRecord(IDictionary<string,object> Hashtable)
		{
			var record = 	Model.Master.EnemyAttributeGroup.createEnemyAttributeGroup(Hashtable);
			var parsedRecord = 	new ParsedEnemyAttributeGroup(record);
			return parsedRecord;
		}	
	}
}
