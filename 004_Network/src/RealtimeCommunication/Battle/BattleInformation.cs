/*
 * Plain data holders for battle messages: a lobby user's appearance, equipment and party, enemy
 * state, damage, enchant updates, data-drain gauge, charge and invoke events, and contribution
 * points. Each type only stores values behind its interface and checks or converts nothing. Scalar
 * values start at their defaults (0, false, null strings, DateTime.MinValue). Each list is created
 * with its object and exposed through a getter only, so callers fill it in place and every read
 * returns the same list instance.
 */
using System;
using System.Collections.Generic;

namespace RealtimeCommunication.Battle
{
	/// <summary>
	/// Sent by BattleConnector when creating or joining a room. The connector overwrites IsHost
	/// with 1 for a host and 0 for a guest just before sending, so a value set earlier does not
	/// survive.
	/// </summary>
	public class BattleLobbyUserData : IBattleLobbyUserData
	{
		/// <summary>
		/// The long fields here start at 0 until a caller sets them.
		/// </summary>
		private long userId;

		private long rank;

		private long titleId;

		private long weaponId;

		private long topArmorId;

		private long bottomArmorId;

		private long headArmorId;

		private long backArmorId;

		private long characterFormId;

		private long backArmorLocatePoint;

		private long headArmorLocatePoint;

		private long headArmorVisibleTop;

		/// <summary>
		/// Name and FriendId are the only string fields in this class and stay null until set.
		/// </summary>
		private string name;

		private long baseType;

		private long bodySize;

		private long bustSize;

		private long hairColor;

		private long skinColor;

		private long eyeColor;

		private long patternColor;

		private long hairId;

		private long faceId;

		private long patternTextureId;

		/// <summary>
		/// IsHost is kept as an int, not a bool; BattleConnector writes only 0 or 1 into it.
		/// </summary>
		private int isHost;

		private int memberNumber;

		private int hp;

		private int dataDrainEnchantType;

		private string friendId;

		public long UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		public long Rank
		{
			get
			{
				return rank;
			}
			set
			{
				rank = value;
			}
		}

		public long TitleId
		{
			get
			{
				return titleId;
			}
			set
			{
				titleId = value;
			}
		}

		public long WeaponId
		{
			get
			{
				return weaponId;
			}
			set
			{
				weaponId = value;
			}
		}

		public long TopArmorId
		{
			get
			{
				return topArmorId;
			}
			set
			{
				topArmorId = value;
			}
		}

		public long BottomArmorId
		{
			get
			{
				return bottomArmorId;
			}
			set
			{
				bottomArmorId = value;
			}
		}

		public long HeadArmorId
		{
			get
			{
				return headArmorId;
			}
			set
			{
				headArmorId = value;
			}
		}

		public long BackArmorId
		{
			get
			{
				return backArmorId;
			}
			set
			{
				backArmorId = value;
			}
		}

		public long CharacterFormId
		{
			get
			{
				return characterFormId;
			}
			set
			{
				characterFormId = value;
			}
		}

		public long BackArmorLocatePoint
		{
			get
			{
				return backArmorLocatePoint;
			}
			set
			{
				backArmorLocatePoint = value;
			}
		}

		public long HeadArmorLocatePoint
		{
			get
			{
				return headArmorLocatePoint;
			}
			set
			{
				headArmorLocatePoint = value;
			}
		}

		public long HeadArmorVisibleTop
		{
			get
			{
				return headArmorVisibleTop;
			}
			set
			{
				headArmorVisibleTop = value;
			}
		}

		public string Name
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
			}
		}

		public long BaseType
		{
			get
			{
				return baseType;
			}
			set
			{
				baseType = value;
			}
		}

		public long BodySize
		{
			get
			{
				return bodySize;
			}
			set
			{
				bodySize = value;
			}
		}

		public long BustSize
		{
			get
			{
				return bustSize;
			}
			set
			{
				bustSize = value;
			}
		}

		public long HairColor
		{
			get
			{
				return hairColor;
			}
			set
			{
				hairColor = value;
			}
		}

		public long SkinColor
		{
			get
			{
				return skinColor;
			}
			set
			{
				skinColor = value;
			}
		}

		public long EyeColor
		{
			get
			{
				return eyeColor;
			}
			set
			{
				eyeColor = value;
			}
		}

		public long PatternColor
		{
			get
			{
				return patternColor;
			}
			set
			{
				patternColor = value;
			}
		}

		public long HairId
		{
			get
			{
				return hairId;
			}
			set
			{
				hairId = value;
			}
		}

		public long FaceId
		{
			get
			{
				return faceId;
			}
			set
			{
				faceId = value;
			}
		}

		public long PatternTextureId
		{
			get
			{
				return patternTextureId;
			}
			set
			{
				patternTextureId = value;
			}
		}

		public int IsHost
		{
			get
			{
				return isHost;
			}
			set
			{
				isHost = value;
			}
		}

		public int MemberNumber
		{
			get
			{
				return memberNumber;
			}
			set
			{
				memberNumber = value;
			}
		}

		public int Hp
		{
			get
			{
				return hp;
			}
			set
			{
				hp = value;
			}
		}

		public int DataDrainEnchantType
		{
			get
			{
				return dataDrainEnchantType;
			}
			set
			{
				dataDrainEnchantType = value;
			}
		}

		public string FriendId
		{
			get
			{
				return friendId;
			}
			set
			{
				friendId = value;
			}
		}

		/// <summary>
		/// TotalAttack and TotalDefense are auto-properties and start at 0.
		/// </summary>
		public int TotalAttack { get; set; }

		public int TotalDefense { get; set; }

		/// <summary>
		/// Starts empty; callers add the party's characters.
		/// </summary>
		public List<IBattleLobbyCharacterFormData> Party { get; } = new List<IBattleLobbyCharacterFormData>();

		/// <summary>
		/// Position of the leader in Party; 1 unless set, as on the wire.
		/// </summary>
		public int Leader { get; set; } = 1;
	}

	/// <summary>
	/// One character of a lobby user's party.
	/// </summary>
	public class BattleLobbyCharacterFormData : IBattleLobbyCharacterFormData
	{
		/// <summary>
		/// All three values start at 0 until set.
		/// </summary>
		public long CharacterFormId { get; set; }

		public int Level { get; set; }

		public int Position { get; set; }
	}

	/// <summary>
	/// Enemy snapshot: Hp is a long while FlinchingAmount is a double; both start at 0.
	/// </summary>
	public class BattleEnemyData : IBattleEnemyData
	{
		private long identifier;

		private long hp;

		private double flinchingAmount;

		public long Identifier
		{
			get
			{
				return identifier;
			}
			set
			{
				identifier = value;
			}
		}

		public long Hp
		{
			get
			{
				return hp;
			}
			set
			{
				hp = value;
			}
		}

		public double FlinchingAmount
		{
			get
			{
				return flinchingAmount;
			}
			set
			{
				flinchingAmount = value;
			}
		}
	}

	/// <summary>
	/// One damage event. WorkerType and WorkerIdentifier are two separate lists, and nothing in
	/// this class keeps their lengths equal, so code that reads them by matching index must fill
	/// both in step.
	/// </summary>
	public class BattleDamage : IBattleDamage
	{
		/// <summary>
		/// readonly fixes the list reference after construction; its contents can still change.
		/// </summary>
		private readonly List<BattleIdentifierType> workerType = new List<BattleIdentifierType>();

		private readonly List<long> workerIdentifier = new List<long>();

		private BattleIdentifierType targetType;

		private long targetIdentifier;

		private int damage;

		private BattleEnemyStateAfterDamage enemyState;

		public List<BattleIdentifierType> WorkerType
		{
			get
			{
				return workerType;
			}
		}

		public List<long> WorkerIdentifier
		{
			get
			{
				return workerIdentifier;
			}
		}

		public BattleIdentifierType TargetType
		{
			get
			{
				return targetType;
			}
			set
			{
				targetType = value;
			}
		}

		public long TargetIdentifier
		{
			get
			{
				return targetIdentifier;
			}
			set
			{
				targetIdentifier = value;
			}
		}

		public int Damage
		{
			get
			{
				return damage;
			}
			set
			{
				damage = value;
			}
		}

		public BattleEnemyStateAfterDamage EnemyState
		{
			get
			{
				return enemyState;
			}
			set
			{
				enemyState = value;
			}
		}

		/// <summary>
		/// IsSpecific defaults to false.
		/// </summary>
		public bool IsSpecific { get; set; }
	}

	/// <summary>
	/// Groups the damage entries and enchant updates of one data-drain event; both lists start
	/// empty and cannot be replaced.
	/// </summary>
	public class BattleDataDrainDamage : IBattleDataDrainDamage
	{
		private readonly List<IBattleDamage> damage = new List<IBattleDamage>();

		private readonly List<IBattleUpdateEnchant> enchant = new List<IBattleUpdateEnchant>();

		public List<IBattleDamage> Damage
		{
			get
			{
				return damage;
			}
		}

		public List<IBattleUpdateEnchant> Enchant
		{
			get
			{
				return enchant;
			}
		}
	}

	/// <summary>
	/// Changes to one target's enchants: additions go in Enchants and removals are given by
	/// identifier in DeleteEnchantIdentifiers. Both lists are empty at creation.
	/// </summary>
	public class BattleUpdateEnchant : IBattleUpdateEnchant
	{
		private readonly List<IBattleEnchant> enchants = new List<IBattleEnchant>();

		private readonly List<long> deleteEnchantIdentifiers = new List<long>();

		private BattleIdentifierType targetType;

		private long targetIdentifier;

		public BattleIdentifierType TargetType
		{
			get
			{
				return targetType;
			}
			set
			{
				targetType = value;
			}
		}

		public long TargetIdentifier
		{
			get
			{
				return targetIdentifier;
			}
			set
			{
				targetIdentifier = value;
			}
		}

		public List<IBattleEnchant> Enchants
		{
			get
			{
				return enchants;
			}
		}

		public List<long> DeleteEnchantIdentifiers
		{
			get
			{
				return deleteEnchantIdentifiers;
			}
		}
	}

	/// <summary>
	/// EndDateTime is DateTime.MinValue until set. Amount is a float, while AmountType is a
	/// separate int stored beside it.
	/// </summary>
	public class BattleEnchant : IBattleEnchant
	{
		private long identifier;

		private int enchantType;

		private DateTime endDateTime;

		private float amount;

		private int amountType;

		public long Identifier
		{
			get
			{
				return identifier;
			}
			set
			{
				identifier = value;
			}
		}

		public int EnchantType
		{
			get
			{
				return enchantType;
			}
			set
			{
				enchantType = value;
			}
		}

		public DateTime EndDateTime
		{
			get
			{
				return endDateTime;
			}
			set
			{
				endDateTime = value;
			}
		}

		public float Amount
		{
			get
			{
				return amount;
			}
			set
			{
				amount = value;
			}
		}

		public int AmountType
		{
			get
			{
				return amountType;
			}
			set
			{
				amountType = value;
			}
		}

		public bool IsSpecific { get; set; }
	}

	/// <summary>
	/// A data-drain gauge value tied to one user id; both start at 0.
	/// </summary>
	public class BattleAddDataDrainGauge : IBattleAddDataDrainGauge
	{
		private long userId;

		private int dataDrainGauge;

		public long UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		public int DataDrainGauge
		{
			get
			{
				return dataDrainGauge;
			}
			set
			{
				dataDrainGauge = value;
			}
		}
	}

	/// <summary>
	/// Contribution record for one user: the points, the action, damage, skill and counters that
	/// led to it, and the enemy it concerns.
	/// </summary>
	public class BattleAddContributedPoint : IBattleAddContributedPoint
	{
		private long userId;

		private long contributedPoint;

		private BattleAddContributedPointAction action;

		private int damage;

		private long skillId;

		private int comboCount;

		private int rengekiCount;

		private long enemyIdentifier;

		public long UserId
		{
			get
			{
				return userId;
			}
			set
			{
				userId = value;
			}
		}

		public long ContributedPoint
		{
			get
			{
				return contributedPoint;
			}
			set
			{
				contributedPoint = value;
			}
		}

		public BattleAddContributedPointAction Action
		{
			get
			{
				return action;
			}
			set
			{
				action = value;
			}
		}

		public int Damage
		{
			get
			{
				return damage;
			}
			set
			{
				damage = value;
			}
		}

		public long SkillId
		{
			get
			{
				return skillId;
			}
			set
			{
				skillId = value;
			}
		}

		public int ComboCount
		{
			get
			{
				return comboCount;
			}
			set
			{
				comboCount = value;
			}
		}

		public int RengekiCount
		{
			get
			{
				return rengekiCount;
			}
			set
			{
				rengekiCount = value;
			}
		}

		public long EnemyIdentifier
		{
			get
			{
				return enemyIdentifier;
			}
			set
			{
				enemyIdentifier = value;
			}
		}
	}

	/// <summary>
	/// A list of user ids with two time stamps; the list starts empty and the stamps at
	/// DateTime.MinValue.
	/// </summary>
	public class BattleChargedDataDrain : IBattleChargedDataDrain
	{
		private readonly List<long> userIds = new List<long>();

		private DateTime nowDateTime;

		private DateTime endDateTime;

		public List<long> UserIds
		{
			get
			{
				return userIds;
			}
		}

		public DateTime NowDateTime
		{
			get
			{
				return nowDateTime;
			}
			set
			{
				nowDateTime = value;
			}
		}

		public DateTime EndDateTime
		{
			get
			{
				return endDateTime;
			}
			set
			{
				endDateTime = value;
			}
		}
	}

	/// <summary>
	/// Holds only a list of user ids, empty at creation.
	/// </summary>
	public class BattleInvokeDataDrain : IBattleInvokeDataDrain
	{
		private readonly List<long> userIds = new List<long>();

		public List<long> UserIds
		{
			get
			{
				return userIds;
			}
		}
	}

	/// <summary>
	/// The same two time stamps as BattleChargedDataDrain, without user ids.
	/// </summary>
	public class BattleNotEndChargeDataDrain : IBattleNotEndChargeDataDrain
	{
		private DateTime nowDateTime;

		private DateTime endDateTime;

		public DateTime NowDateTime
		{
			get
			{
				return nowDateTime;
			}
			set
			{
				nowDateTime = value;
			}
		}

		public DateTime EndDateTime
		{
			get
			{
				return endDateTime;
			}
			set
			{
				endDateTime = value;
			}
		}
	}
}
