/*
 * Holds an enemy id and a count from a battle and flattens them into a table, keyed enemy_id and
 * count, with both values as decimal strings.
 */
using System.Collections.Generic;

using MiniJSON;

namespace Network
{
	public abstract class BattleBaseEndBattleEnemy
	{
		public BattleBaseEndBattleEnemy() { }

		public BattleBaseEndBattleEnemy(long EnemyId, long Count) {
			this.EnemyId = EnemyId;
			this.Count = Count;
		}

		public long EnemyId { get; set; }
		public long Count { get; set; }

		public virtual Dictionary<string, object> createTable()
		{
			var table = new Dictionary<string, object>();
			table.Add("enemy_id", EnemyId.ToString());
			table.Add("count", Count.ToString());
			return table;
		}
	}
}
