using System.Collections.Generic;

namespace Next
{
	/// <summary>
	/// The party of an arena battle: besides the player's side it holds the rival's player
	/// character and the arena abilities of both sides' equipment.
	/// </summary>
	public class ArenaBattleParty : BattleParty
	{
		public new static ArenaBattleParty Instance
		{
			get { return BattleParty.Instance as ArenaBattleParty; }
		}

		/// <summary>The rival's own character.</summary>
		public PlayerCtrl RivalPlayerUnit { get; set; }

		public List<BattleDataEquipment> PlayerArenaEquipmentAbilities { get; } = new List<BattleDataEquipment>();

		public List<BattleDataEquipment> EnemyArenaEquipmentAbilities { get; } = new List<BattleDataEquipment>();
	}
}
