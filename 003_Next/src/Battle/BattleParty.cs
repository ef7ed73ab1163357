using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The user a battle party belongs to: the id, the character forms that gain experience and
	/// the data drain they took into the battle.
	/// </summary>
	public class BattlePartyUser
	{
		public long UserId { get; set; }

		public List<Model.User.CharacterForm> CharacterFormList { get; set; } = new List<Model.User.CharacterForm>();

		public BattleDataDrain SelectDataDrain { get; set; }
	}

	/// <summary>
	/// Both sides of the battle being played: the player's units and supporters, the enemies of the
	/// wave, the party status (one hit point pool for the whole party) and how the battle ended.
	/// The single, arena and co-op battles each use their own kind of party.
	/// </summary>
	public class BattleParty : UniqueComponent<BattleParty>
	{
		[SerializeField]
		private BattleDroppedItemCollection RefDroppedItem;

		private readonly BattlePartyUser user = new BattlePartyUser();
		private readonly BattlePartyStatus status = new BattlePartyStatus();
		private readonly List<CharacterCtrl> units = new List<CharacterCtrl>();
		private readonly List<CharacterCtrl> enemyUnits = new List<CharacterCtrl>();
		private readonly List<CharacterStatus> supportUnits = new List<CharacterStatus>();
		private readonly List<CharacterStatus> enemySupportUnits = new List<CharacterStatus>();

		public BattlePartyUser User
		{
			get { return user; }
		}

		public BattlePartyStatus Status
		{
			get { return status; }
		}

		/// <summary>The player's fighting units, in party order.</summary>
		public List<CharacterCtrl> Units
		{
			get { return units; }
		}

		/// <summary>The same units as player characters.</summary>
		public List<PlayerCtrl> PlayerUnits
		{
			get { return units.ConvertAll(unit => unit as PlayerCtrl); }
		}

		/// <summary>The enemies of the current wave.</summary>
		public List<CharacterCtrl> EnemyUnits
		{
			get { return enemyUnits; }
		}

		/// <summary>The player's supporters, who only add to the party status.</summary>
		public List<CharacterStatus> SupportUnits
		{
			get { return supportUnits; }
		}

		public List<CharacterStatus> EnemySuppoertUnits
		{
			get { return enemySupportUnits; }
		}

		/// <summary>The user's own character (shown for the data drain).</summary>
		public PlayerCtrl PlayerUnit { get; set; }

		/// <summary>The unit featured by the win motion.</summary>
		public PlayerCtrl MvpCharacter { get; set; }

		/// <summary>What the party has gathered in the battle.</summary>
		public BattleDroppedItemCollection DroppedItem
		{
			get
			{
				ChildObjects.FindOrCreate(this, ref RefDroppedItem, "DroppedItem");
				return RefDroppedItem;
			}
		}

		public bool IsSuccessBattle { get; set; }

		public bool IsRetired { get; set; }

		public List<CharacterCtrl> GetEnemiesWithoutNull()
		{
			return enemyUnits.FindAll(enemy => enemy != null);
		}
	}
}
