/*
 * Records how a battle ended (finish type, enemy, skill and weapon type) and flattens it into a
 * string table for a request body.
 */
using System.Collections.Generic;

using MiniJSON;

namespace Network
{
	public abstract class BattleBaseEndBattleFinishInfo
	{
		public BattleBaseEndBattleFinishInfo() { }

		public BattleBaseEndBattleFinishInfo(long FinishType, long EnemyId, long SkillId, long WeaponType) {
			this.FinishType = FinishType;
			this.EnemyId = EnemyId;
			this.SkillId = SkillId;
			this.WeaponType = WeaponType;
		}

		public long FinishType { get; set; }
		public long EnemyId { get; set; }
		public long SkillId { get; set; }
		public long WeaponType { get; set; }

		/// <summary>
		/// Keys are snake_case and every value is the long's decimal string, so a FinishType of 2
		/// is sent as "2".
		/// </summary>
		public virtual Dictionary<string, object> createTable()
		{
			var table = new Dictionary<string, object>();
			table.Add("finish_type", FinishType.ToString());
			table.Add("enemy_id", EnemyId.ToString());
			table.Add("skill_id", SkillId.ToString());
			table.Add("weapon_type", WeaponType.ToString());
			return table;
		}
	}
}
