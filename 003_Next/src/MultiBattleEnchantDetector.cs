/*
 * Sends and receives enchant updates for a multiplayer battle and mirrors them into the shared
 * party status and the live battle characters. The static Send/Influence methods build a
 * BattleUpdateEnchant and pass it to BattleWorks.Methods.UpdateEnchant. Incoming updates arrive
 * through OnUpdateEnchantAtImmediate and wait in a locked static queue until Update drains it.
 * Each drained update goes through UpdateEnchant, which resolves the live target and then runs
 * RemoveEnchants and CreateEnchants in that order. Initialize must run first, because it registers
 * the callback target and unregisters it when the realtime connection ends.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using RealtimeCommunication;
using static Constant;
using RealtimeCommunication.Battle;
using static RealtimeCommunication.Battle.BattleWorks;
using Object = System.Object;

namespace Next
{
	/// <summary>
	/// Only a call to Initialize connects an instance to incoming updates; a newly constructed
	/// instance does nothing.
	/// </summary>
	public class MultiBattleEnchantDetector:IListener, IUpdateEnchantAtImmediateListener
	{
		public List<GodOverwriteTarget> GodEnchantedTargets = new List<GodOverwriteTarget>();

		public class GodOverwriteTarget
		{
			public long waveEnemyId;
			public Constant.EnchantType enchantType;

			public GodOverwriteTarget(long id,Constant.EnchantType enchantType)
			{
				this.waveEnemyId = id;
				this.enchantType = enchantType;
			}
		}

		/// <summary>
		/// Wraps one queued update. The constructor always sets isEnable to true, so every queued
		/// entry is applied once by Update.
		/// </summary>
		public class EnableArgument
		{
			public EnableArgument(UpdateEnchantArgument arg)
			{
				this.isEnable = true;
				this.arg = arg;
			}

			public UpdateEnchantArgument arg { get; set; }

			public bool isEnable { get; set; }
		}

		/// <summary>
		/// The queue is static, so every instance shares it. OnUpdateEnchantAtImmediate adds to it
		/// and Update empties it, both under a lock on the list itself.
		/// </summary>
		public static List<EnableArgument> argumentList = new List<EnableArgument>();

		public void OnUpdateEnchantAtImmediate(UpdateEnchantArgument Argument)
		{
			lock (argumentList)
			{
				argumentList.Add(new EnableArgument(Argument));
			}
		}
		
		public void Update()
		{
			// Holds the lock for the whole drain, so an update that arrives during processing
			// waits and lands in the next Update call. Clear then runs without losing entries.
			lock (argumentList)
			{
				foreach (EnableArgument argument in argumentList)
				{
					if (argument.isEnable)
					{
						UpdateEnchant(argument.arg);
					}

					argument.isEnable = false;
				}
				argumentList.Clear();
			}
		}

		private void OnEndRealtimeConnection()
		{
			BattleWorks.Methods.RemoveCallbackTarget(this);
		}

		/// <summary>
		/// The target identifier is the wave enemy id, or for a target on the player side (TargetType
		/// Player) its user character form id, as the receivers look it up.
		/// </summary>
		public static void InfluenceEnemy(CharacterCtrl target, long enchanter, Constant.EnchantType enchantType, Constant.ValueType valueType, float amount, float time, bool isSpecific)
		{
			BattleUpdateEnchant updateEnchant = new BattleUpdateEnchant();
			updateEnchant.TargetIdentifier = target.Status.IsPlayerSide
				? MultiBattleParty.Instance.MyPartyStatus.PartyMember.Find(x => x.UserCharacterForm.CharacterFormId == target.Status.CharacterFormId).UserCharacterForm.Id
				: target.EnemyProperty.WaveEnemyId;
			updateEnchant.TargetType = target.Status.IsPlayerSide ? BattleIdentifierType.Player : BattleIdentifierType.Enemy;
			BattleEnchant enchant = new BattleEnchant();
			enchant.Identifier = enchanter;
			enchant.AmountType = (int) valueType;
			enchant.Amount = amount;
			enchant.EnchantType = (int) enchantType;
			// The duration is truncated to whole seconds, so a time of 2.7 becomes 2 and 0.9
			// becomes 0. The receiver subtracts its own current time from this end time in
			// CreateEnchants.
			enchant.EndDateTime = UniqueComponent<gv>.Instance.Now.DateTimeNow + new TimeSpan(0, 0, (int)time);
			enchant.IsSpecific = isSpecific;
			updateEnchant.Enchants.Add(enchant);
			BattleWorks.Methods.UpdateEnchant(updateEnchant);
		}

		/// <summary>
		/// Sends the local user's id as the enchant identifier. Receivers compare that id against
		/// their own user id to tell locally applied enchants from remote ones.
		/// </summary>
		public static void InfluenceEnemy(CharacterCtrl target, CharacterCtrl enchanter, Constant.EnchantType enchantType, Constant.ValueType valueType, float amount, float time, bool isSpecific)
		{
			InfluenceEnemy(target, MultiBattleParty.Instance.User.UserId,  enchantType, valueType, amount, time,isSpecific);
		}

		public static void InfluencePlayer(long userCharacterFormId, long enchanter,Constant.EnchantType enchantType, Constant.ValueType valueType, float amount, float time, bool isSpecific)
		{
			BattleUpdateEnchant updateEnchant = new BattleUpdateEnchant();
			updateEnchant.TargetIdentifier = userCharacterFormId;
			updateEnchant.TargetType = BattleIdentifierType.Player;
			BattleEnchant enchant = new BattleEnchant();
			enchant.Identifier = enchanter;
			enchant.AmountType = (int) valueType;
			enchant.Amount = amount;
			enchant.EnchantType = (int) enchantType;
			enchant.EndDateTime = UniqueComponent<gv>.Instance.Now.DateTimeNow + new TimeSpan(0, 0, (int)time);
			enchant.IsSpecific = isSpecific;
			updateEnchant.Enchants.Add(enchant);
			BattleWorks.Methods.UpdateEnchant(updateEnchant);
		}

		public static void InfluencePlayer(long userCharacterFormId, CharacterCtrl enchanter, Constant.EnchantType enchantType, Constant.ValueType valueType, float amount, float time, bool isSpecific)
		{
			InfluencePlayer(userCharacterFormId, MultiBattleParty.Instance.User.UserId, enchantType, valueType, amount, time, isSpecific);
		}

		public MultiBattleEnchantDetector()
		{
		}

		public void Initialize()
		{
			BattleWorks.Methods.AddCallbackTarget(this);
			PhaseManager.Instance.PhaseProcedure.AddOnEndRealTimeConnectionEvent(OnEndRealtimeConnection);
		}

		public static void SendRemovableCharacterEnchant(long targetUserId,long characterFormId, Constant.EnchantType enchantType)
		{
			// Returns silently when no party status has the given user id. The member lookup then
			// runs only within that user's party.
			var user = MultiBattleParty.Instance.PartyStatusList.Find(x => x.UserId == targetUserId);
			if (user == null)
			{
				return;
			}
			
			var info = user.PartyMember.Find(x => x.CharacterForm.Id == characterFormId);
			SendRemovableCharacterEnchant(info, enchantType);
		}

		public static void SendRemovableEnemyEnchant(long targetUserId,long waveEnemyId, Constant.EnchantType enchantType)
		{
			var user = MultiBattleParty.Instance.PartyStatusList.Find(x => x.UserId == targetUserId);
			if (user == null)
			{
				return;
			}
			
			var info = user.Enemies.Find(x => x.WaveEnemyId == waveEnemyId);
			SendRemovableEnemyEnchant(info, enchantType);
		}

		public static void SendRemovableCharacterEnchant(MultiBattleUserStatus.PartyMemberInformation target, Constant.EnchantType enchantType)
		{
			SendRemovableCharacterEnchants(target, new List<EnchantType>{enchantType});
		}

		public static void SendRemovableEnemyEnchant(MultiBattleUserStatus.EnemyInformation target, Constant.EnchantType enchantType)
		{
			SendRemovableEnemyEnchants(target, new List<EnchantType>{enchantType});
		}

		/// <summary>
		/// Removal travels as enchant type values in DeleteEnchantIdentifiers. The single
		/// accompanying enchant carries the sender's user id, because RemoveEnchants reads
		/// Enchants[0].Identifier on the receiving side.
		/// </summary>
		public static void SendRemovableCharacterEnchants(MultiBattleUserStatus.PartyMemberInformation target, List<Constant.EnchantType> enchantType)
		{
			BattleUpdateEnchant updateEnchant = new BattleUpdateEnchant();
			updateEnchant.TargetIdentifier = target.UserCharacterForm.Id;
			updateEnchant.TargetType = BattleIdentifierType.Player;
			foreach (EnchantType type in enchantType)
			{
				updateEnchant.DeleteEnchantIdentifiers.Add((long) type);
			}

			// This placeholder has only an identifier and an end time of now. Without it, the
			// receivers' Enchants[0] lookups would have no entry to read.
			BattleEnchant enchants = new BattleEnchant();
			enchants.Identifier = MultiBattleParty.Instance.User.UserId;
			enchants.EndDateTime = UniqueComponent<gv>.Instance.Now.DateTimeNow + new TimeSpan(0, 0, 0);
			updateEnchant.Enchants.Add(enchants);
			BattleWorks.Methods.UpdateEnchant(updateEnchant);
		}

		public static void SendRemovableEnemyEnchants(MultiBattleUserStatus.EnemyInformation target, List<Constant.EnchantType> enchantType)
		{
			BattleUpdateEnchant updateEnchant = new BattleUpdateEnchant();
			updateEnchant.TargetIdentifier = target.WaveEnemyId;
			updateEnchant.TargetType = BattleIdentifierType.Enemy;
			foreach (EnchantType type in enchantType)
			{
				updateEnchant.DeleteEnchantIdentifiers.Add((long) type);
			}

			BattleEnchant enchants = new BattleEnchant();
			enchants.Identifier = MultiBattleParty.Instance.User.UserId;
			enchants.EndDateTime = UniqueComponent<gv>.Instance.Now.DateTimeNow + new TimeSpan(0, 0, 0);
			updateEnchant.Enchants.Add(enchants);
			BattleWorks.Methods.UpdateEnchant(updateEnchant);
		}

		/// <summary>
		/// Does nothing outside Multi battles. For a player-side target, the party member comes
		/// from the local user's own party, matched by character form id.
		/// </summary>
		public static void SendInfluenceParameter(CharacterCtrl target, CharacterCtrl user, BattleDataSkillEffect effect, float enchantValue, bool isSpecific)
		{
			if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Multi)
			{
				return;
			}

			if (target.Status.IsPlayerSide)
			{
				var info = MultiBattleParty.Instance.MyPartyStatus.PartyMember.Find(x => x.UserCharacterForm.CharacterFormId == target.Status.CharacterFormId);
				InfluencePlayer(info.UserCharacterForm.Id, user,
					effect.EnchantType,
					effect.EnchantValueType,
					enchantValue,
					effect.EnchantTime,
					isSpecific);
			}else
			{
				// Provocation is never sent for enemy targets from this overload. The second
				// overload has no such check.
				if (effect.EnchantType ==EnchantType.Provocation)
				{
					return;
				}
				InfluenceEnemy(target, user,
					effect.EnchantType,
					effect.EnchantValueType,
					enchantValue,
					effect.EnchantTime,
					isSpecific);
			}
		}

		public static void SendInfluenceParameter(CharacterCtrl target, CharacterCtrl user, Constant.EnchantType enchantType,Constant.ValueType enchantValueType, float enchantValue,float enchantTime)
		{
			if (BattleOptionSetting.Instance.BattleType != Constant.BattleType.Multi)
			{
				return;
			}

			// isSpecific comes from the user's temporal flag and is false when user is null. The
			// callback built in CreateEnchants passes a null user.
			bool isSpecific = user == null ? false : user.Status.TemporalIsSpecificSkillEnable;
			
			if (target.Status.IsPlayerSide)
			{
				var info = MultiBattleParty.Instance.MyPartyStatus.PartyMember.Find(x => x.UserCharacterForm.CharacterFormId == target.Status.CharacterFormId);
				InfluencePlayer(info.UserCharacterForm.Id, user,
					enchantType,
					enchantValueType,
					enchantValue,
					enchantTime,
					isSpecific);
			}else
			{
				InfluenceEnemy(target,user,
					enchantType,
					enchantValueType,
					enchantValue,
					enchantTime,
					isSpecific);
			}
		}

		private static void AddEnchant(long userId, long characterFormId, Constant.EnchantType enchantType, Constant.ValueType valueType, float enchantValue, float time = 0)
		{
			var user = MultiBattleParty.Instance.PartyStatusList.Find(x => x.UserId == userId);
			
			if (user == null)
			{
				return;
			}
			var target = user.PartyMember.Find(x => x.CharacterForm.Id == characterFormId);
			AddEnchant(target, enchantType, valueType, enchantValue, time);
		}

		private static void AddEnchant(MultiBattleUserStatus.PartyMemberInformation target, Constant.EnchantType enchantType,Constant.ValueType valueType, float enchantValue, float time = 0)
		{
			// An enchant whose type is already in the list is not added again. The first value and
			// time stay as they are, with no refresh.
			if (target.Enchants.Find(x => x.Type == enchantType) != null)
			{
				return;
			}
			var enchant = new MultiBattleUserStatus.Enchant(enchantType, valueType, enchantValue, time);
			target.Enchants.Add(enchant);
		}

		private static void AddEnchant(MultiBattleUserStatus.EnemyInformation target, Constant.EnchantType enchantType,Constant.ValueType valueType, float enchantValue, float time = 0)
		{
			if (target.Enchants.Find(x => x.Type == enchantType) != null)
			{
				return;
			}
			var enchant = new MultiBattleUserStatus.Enchant(enchantType, valueType, enchantValue, time);
			target.Enchants.Add(enchant);
		}

		/// <summary>
		/// Searches every user's party and returns the first member whose user character form id
		/// matches, or null.
		/// </summary>
		private MultiBattleUserStatus.PartyMemberInformation GetMember(long targetIdentifier)
		{
			MultiBattleUserStatus.PartyMemberInformation targetMember = null;

			foreach (var x in MultiBattleParty.Instance.PartyStatusList)
			{
				var a = x.PartyMember.Find(x2 => x2.UserCharacterForm.Id == targetIdentifier);
			
				if (a == null)
				{
					continue;
				}

				targetMember = a;
				break;
			}

			return targetMember;
		}

		private MultiBattleUserStatus.PartyMemberInformation GetMember(long targetIdentifier,long userId)
		{
			MultiBattleUserStatus.PartyMemberInformation targetMember = null;

			foreach (var x in MultiBattleParty.Instance.PartyStatusList)
			{
				if (x.UserId != userId)
				{
					continue;
				}
				var a = x.PartyMember.Find(size => size.UserCharacterForm.Id == targetIdentifier);
			
				if (a == null)
				{
					continue;
				}

				targetMember = a;
				break;
			}

			return targetMember;
		}
		
		
		
		/// <summary>
		/// Wave enemy ids are matched only within the enemy list of the party status whose UserId
		/// equals userId. Callers pass the sender's id or the local user's id.
		/// </summary>
		private MultiBattleUserStatus.EnemyInformation GetEnemy(long targetIdentifier,long userId)
		{
			MultiBattleUserStatus.EnemyInformation targetMember = null;

			foreach (var x in MultiBattleParty.Instance.PartyStatusList)
			{
				if (x.UserId != userId)
				{
					continue;
				}

				var a = x.Enemies.Find(size => size.WaveEnemyId == targetIdentifier);
			
				if (a == null)
				{
					continue;
				}

				targetMember = a;
				break;
			}

			return targetMember;
		}

		private void RemoveEnchants(UpdateEnchantArgument Argument,CharacterCtrl targetCharacter)
		{
			// An update that deletes nothing is left entirely to CreateEnchants. Having delete
			// identifiers versus having none splits every message between the two methods.
			if (Argument.UpdateEnchant.DeleteEnchantIdentifiers.Count == 0)
			{
				return;
			}

			switch (Argument.UpdateEnchant.TargetType)
			{
				case BattleIdentifierType.Player:
					MultiBattleUserStatus.PartyMemberInformation userInfo = GetMember(Argument.UpdateEnchant.TargetIdentifier);
					
					if (userInfo == null)
					{
						return;
					}

					foreach (var type in Argument.UpdateEnchant.DeleteEnchantIdentifiers)
					{
						if (targetCharacter != null)
						{
							// Only a removal sent by another user zeroes the live enchant's time.
							// A removal the local user sent only updates the status list.
							if(Argument.UpdateEnchant.Enchants[0].Identifier != MultiBattleParty.Instance.User.UserId)
							{
								CharacterEnchant enchant = targetCharacter.Status.Enchants.Find(x => (int) x.Type == type);
								if (enchant != null)
								{
									enchant.Time = 0;
								}

							}
						}
						
						// RemoveAll strips every status enchant of that type, including
						// duplicates, and works whether or not a live character was found.
						userInfo.Enchants.RemoveAll(x => (int) x.Type == type);
					}

					// Runs once after all types are processed. The argument is false here but true
					// after expiry in CreateEnchants.
					if (targetCharacter != null)
					{
						targetCharacter.CheckRemovableEnchants(false);
					}

					break;

				case BattleIdentifierType.Enemy:
					
					// The enemy is looked up in the sender's enemy list, using the sender id from
					// Enchants[0].
					MultiBattleUserStatus.EnemyInformation enemyInfo = GetEnemy(Argument.UpdateEnchant.TargetIdentifier, Argument.UpdateEnchant.Enchants[0].Identifier);
					
					if (enemyInfo == null)
					{
						return;
					}

					foreach (var type in Argument.UpdateEnchant.DeleteEnchantIdentifiers)
					{
						if (targetCharacter != null)
						{
							if(Argument.UpdateEnchant.Enchants[0].Identifier !=MultiBattleParty.Instance.User.UserId)
							{
								CharacterEnchant enchant = targetCharacter.Status.Enchants.Find(x => (int) x.Type == type);
								if (enchant != null)
								{
									enchant.Time = 0;
								}

							}
						}
						
						enemyInfo.Enchants.RemoveAll(x => (int) x.Type == type);
					}

					if (targetCharacter != null)
					{
						targetCharacter.CheckRemovableEnchants(false);
					}

					break;
			}
		}

		private void CreateEnchants(UpdateEnchantArgument Argument, CharacterCtrl targetCharacter)
		{
			// A message with any delete identifiers only removes, so none of its enchants are
			// created.
			if (Argument.UpdateEnchant.DeleteEnchantIdentifiers.Count > 0)
			{
				return;
			}

			foreach (IBattleEnchant e in Argument.UpdateEnchant.Enchants)
			{
				// Remaining seconds are the sender's end time minus local now. For example, an
				// enchant sent with 5 s that is processed 0.3 s later gives 4.7, and a late
				// arrival gives zero or less.
				var second = (float)(e.EndDateTime - UniqueComponent<gv>.Instance.Now.DateTimeNow).TotalSeconds;
				
				// Both the member lookup and the enemy lookup run for every enchant, whatever
				// TargetType says. A match in either list receives the status enchant.
				var target = GetMember(Argument.UpdateEnchant.TargetIdentifier);
				if (target != null)
				{
					AddEnchant(target,
						(EnchantType) e.EnchantType,
						(Constant.ValueType) e.AmountType,
						e.Amount,
						second);
				}
				
				var enemy = GetEnemy(Argument.UpdateEnchant.TargetIdentifier,e.Identifier);
				if (enemy != null)
				{
					AddEnchant(enemy,
						(EnchantType) e.EnchantType,
						(Constant.ValueType) e.AmountType,
						e.Amount,
						second);
				}

				// Enchants the local user sent were already applied to the live character, so only
				// their status entry is recorded.
				if (e.Identifier == BattleParty.Instance.User.UserId)
				{
					continue;
				}

				if (targetCharacter != null)
				{
					// A positive remainder applies the enchant to the live target for the
					// remaining seconds. Otherwise the matching live enchant is expired at once.
					if (second > 0)
					{
						EnchantInfluence.Influence(
							targetCharacter,
							null,
							(EnchantType) e.EnchantType,
							(Constant.ValueType) e.AmountType,
							e.Amount,
							second,
							SkillRange.Single,
							()=> { SendInfluenceParameter(targetCharacter, null, (EnchantType) e.EnchantType,(Constant.ValueType) e.AmountType, e.Amount, second);},
							e.IsSpecific);
					}
					else
					{
						CharacterEnchant enchant = targetCharacter.Status.Enchants.Find(x => (int) x.Type == e.EnchantType);
						if (enchant != null)
						{
							enchant.Time = 0;
							targetCharacter.CheckRemovableEnchants(true);
						}
					}
				}
			}
		}
		
		private void UpdateEnchant(UpdateEnchantArgument Argument)
		{
			CharacterCtrl targetCharacter = null;
			// Looked up before the switch for either target type; the Player case skips the live
			// character lookup when it is null.
			MultiBattleUserStatus.PartyMemberInformation targetMember = GetMember(Argument.UpdateEnchant.TargetIdentifier);
			var enemy = GetEnemy(Argument.UpdateEnchant.TargetIdentifier, MultiBattleParty.Instance.User.UserId);
			switch (Argument.UpdateEnchant.TargetType)
			{
				case BattleIdentifierType.Player:
					// A live character is resolved only when the target member belongs to the
					// local user's own party. Members of other users' parties get status updates
					// only.
					var invoker = MultiBattleParty.Instance.PartyStatusList.Find(x => x.UserId == MultiBattleParty.Instance.User.UserId);
					if (invoker != null && targetMember != null)
					{
						foreach (var member in invoker.PartyMember)
						{
							if (member.UserCharacterForm.Id == targetMember.UserCharacterForm.Id)
							{
								targetCharacter = MultiBattleParty.Instance.Units.Find(x => x.Status.CharacterFormId == targetMember.CharacterForm.Id);
								break;
							}
						}
						
					}
					break;
				
				case BattleIdentifierType.Enemy:
					// Enemies are matched by wave enemy id among the non-null enemies of
					// BattleParty. When none matches, only status data changes.
					targetCharacter = BattleParty.Instance.GetEnemiesWithoutNull().Find(a => a.EnemyProperty.WaveEnemyId == Argument.UpdateEnchant.TargetIdentifier);
					break;
			}
			// Removal runs before creation, but the delete-identifier check lets at most one of
			// the two do any work per message.
			RemoveEnchants(Argument,targetCharacter);
			CreateEnchants(Argument,targetCharacter);

		}
	}
}
