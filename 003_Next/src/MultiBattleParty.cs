using System.Collections.Generic;
using Model.Master;
using Network;
using RealtimeCommunication.Battle;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The party of a co-op battle. Besides the local party it keeps every room member's status
	/// (hit points, contribution, party members and the enemies as that member sees them, with
	/// their enchants), the local contribution tally and the detectors that mirror what the other
	/// members send: damage, enchants, the drain gauge and contribution points. The enemies' hit
	/// points change only through the damage the room relays, so each enemy's hits are sent on.
	/// </summary>
	public class MultiBattleParty : BattleParty, IGetParsedCharacterFormListListener
	{
		private readonly List<MultiBattleUserStatus> partyStatusList = new List<MultiBattleUserStatus>();
		private readonly ContributedPoint.Property contributedPointProperty = new ContributedPoint.Property();
		private readonly MultiBattleDamageDetector damageDetector = new MultiBattleDamageDetector();
		private readonly MultiBattleEnchantDetector enchantDetector = new MultiBattleEnchantDetector();
		private readonly MultiBattleGODDetector godDetector = new MultiBattleGODDetector();
		private readonly MultiBattleContributedPointDetector contributedPointDetector = new MultiBattleContributedPointDetector();
		private readonly Dictionary<long, PlayerCtrl> userPlayerModels = new Dictionary<long, PlayerCtrl>();
		private readonly List<CharacterCtrl> sendingEnemies = new List<CharacterCtrl>();
		private List<ParsedCharacterForm> characterForms;
		private MultiPlayerMatchmakeData matchmakeData;

		public new static MultiBattleParty Instance
		{
			get { return BattleParty.Instance as MultiBattleParty; }
		}

		/// <summary>Every room member's status, in the order the room lists them.</summary>
		public List<MultiBattleUserStatus> PartyStatusList
		{
			get { return partyStatusList; }
		}

		/// <summary>The local user's status.</summary>
		public MultiBattleUserStatus MyPartyStatus
		{
			get { return partyStatusList.Find(x => x.UserId == User.UserId); }
		}

		public ContributedPoint.Property ContributedPointProperty
		{
			get { return contributedPointProperty; }
		}

		public MultiBattleEnchantDetector EnchantDetector
		{
			get { return enchantDetector; }
		}

		public long RoomId
		{
			get { return BattleWorks.Methods.GetRoomId(); }
		}

		/// <summary>The other members' player characters, shown when the data drain goes off.</summary>
		public List<PlayerCtrl> UserPlayerModels
		{
			get { return new List<PlayerCtrl>(userPlayerModels.Values); }
		}

		public PlayerCtrl GetUserPlayerModel(long userId)
		{
			PlayerCtrl model;
			return userPlayerModels.TryGetValue(userId, out model) ? model : null;
		}

		public void SetUserPlayerModel(long userId, PlayerCtrl model)
		{
			userPlayerModels[userId] = model;
		}

		/// <summary>
		/// A member's hit points: the amount is taken off (a negative amount heals), or with
		/// isAbsolute it is the new value.
		/// </summary>
		public void UpdateUserHitPoint(long userId, int amount, bool isAbsolute)
		{
			var user = partyStatusList.Find(x => x.UserId == userId);
			if (user == null)
			{
				return;
			}
			lock (user)
			{
				user.Hp = (long)Mathf.Clamp(isAbsolute ? amount : user.Hp - amount, 0, user.MaxHp);
			}
		}

		/// <summary>Damage to the local party's shared hit points (a negative amount heals).</summary>
		public void TakeDamage(int damage, CharacterCtrl attacker)
		{
			Status.HitPoint.Value -= damage;
			Status.HitPoint.Clamp();
			UpdateUserHitPoint(User.UserId, Status.HitPoint.Value, true);
		}

		/// <summary>
		/// The members come from the lobby (MultiPlayerMatchmakeData's battle users); their party
		/// characters' masters are fetched before the statuses are made and the detectors start.
		/// </summary>
		protected void Start()
		{
			// The battle's roster: made on entering the battle, it takes the lobby's members as the
			// battle's (and hears who has won).
			ChildObjects.FindOrCreate(this, ref matchmakeData, "MatchmakeData");
			var ids = new List<long>();
			for (int i = 0; i < MultiPlayerMatchmakeData.GetBattleUserCount(); i++)
			{
				var userData = MultiPlayerMatchmakeData.GetBattleUserData(i);
				ids.Add(userData.CharacterFormId);
				ids.AddRange(userData.Party.ConvertAll(x => x.CharacterFormId));
			}
			RequestHelper.GetParsedCharacterFormListVer2(this, ids);
		}

		public void OnGetParsedCharacterFormList(List<ParsedCharacterForm> list)
		{
			characterForms = list;
			partyStatusList.Clear();
			for (int i = 0; i < MultiPlayerMatchmakeData.GetBattleUserCount(); i++)
			{
				partyStatusList.Add(CreateUserStatus(MultiPlayerMatchmakeData.GetBattleUserData(i)));
			}
			damageDetector.Initialize();
			enchantDetector.Initialize();
			godDetector.Initialize();
			contributedPointDetector.Initialize();
		}

		private MultiBattleUserStatus CreateUserStatus(IBattleLobbyUserData userData)
		{
			var status = new MultiBattleUserStatus();
			status.UserId = userData.UserId;
			status.Hp = userData.Hp;
			status.MaxHp = userData.Hp;
			status.Defense = userData.TotalDefense;
			status.PlayerCharacterForm = characterForms.Find(x => x.Id == userData.CharacterFormId);
			status.PlayerUserCharacterForm = FindUserCharacterForm(userData.UserId, userData.CharacterFormId);
			foreach (var member in userData.Party)
			{
				var info = new MultiBattleUserStatus.PartyMemberInformation();
				info.CharacterForm = characterForms.Find(x => x.Id == member.CharacterFormId);
				info.UserCharacterForm = FindUserCharacterForm(userData.UserId, member.CharacterFormId);
				status.PartyMember.Add(info);
			}
			return status;
		}

		/// <summary>
		/// The local user's own form of that master, from the user data (its id is what enchants
		/// name); another member's forms are known only by their master.
		/// </summary>
		private Model.User.CharacterForm FindUserCharacterForm(long userId, long characterFormId)
		{
			var form = userId == User.UserId ? UniqueComponent<gv>.Instance.UserData.CharacterFormList.Find(x => x != null && x.CharacterFormId == characterFormId) : null;
			return form ?? new Model.User.CharacterForm { CharacterFormId = characterFormId };
		}

		protected void Update()
		{
			if (characterForms == null)
			{
				return;
			}
			damageDetector.Update();
			enchantDetector.Update();
			foreach (var enemy in GetEnemiesWithoutNull())
			{
				if (!sendingEnemies.Contains(enemy))
				{
					SendHitsOf(enemy);
				}
			}
		}

		/// <summary>
		/// From now on every hit the enemy takes here goes to the room (which hands it back to every
		/// member, this one too, to take off the enemy's hit points), and the local party's hits
		/// count for its contribution. Each member also keeps a record of the enemy for its enchants.
		/// </summary>
		private void SendHitsOf(CharacterCtrl enemy)
		{
			sendingEnemies.Add(enemy);
			foreach (var user in partyStatusList)
			{
				user.Enemies.Add(new MultiBattleUserStatus.EnemyInformation { WaveEnemyId = enemy.EnemyProperty.WaveEnemyId });
			}
			var attacked = enemy.CharacterAttackedFilter;
			enemy.CharacterAttackedFilter = (attacker, damage) =>
			{
				if (attacked != null)
				{
					attacked(attacker, damage);
				}
				if (damage == 0)
				{
					return;
				}
				long waveEnemyId = enemy.EnemyProperty.WaveEnemyId;
				var state = MultiBattleDamageDetector.GetState(enemy.Status.HP.Value <= damage);
				MultiBattleDamageDetector.TakeDamageEnemy(damage, waveEnemyId, state, new List<CharacterCtrl> { attacker }, attacker != null && attacker.Status.TemporalIsSpecificSkillEnable);
				if (attacker != null && attacker.Status.IsPlayerSide && 0 < damage)
				{
					long skillId = attacker.GetUsingSkillId();
					contributedPointProperty.AddDamagePoint(waveEnemyId, damage, enemy.Status.HP.MaxValue, skillId);
					ContributedPoint.Sender.SendDamagePoint(waveEnemyId, skillId, damage, enemy.Status.HP.MaxValue);
				}
			};
		}
	}
}
