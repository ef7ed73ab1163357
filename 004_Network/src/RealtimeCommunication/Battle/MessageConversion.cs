/*
 * Every method is a Convert extension, so callers write x.Convert() in either direction and
 * overload resolution picks the pair by source type. Scalars are copied field by field. Enums
 * cross by cast, so each client enum and its message enum must keep the same numeric values. List
 * fields are appended with AddRange into lists the new object already holds, and nested items such
 * as party members, damages and enchants go through the single-item overloads here. The
 * Sv-prefixed messages have only an inbound conversion.
 */
using System.Collections.Generic;
using System.Linq;
using RealtimeCommunication.MessageModels;
using RealtimeCommunication.UseDateTimeConversion;

namespace RealtimeCommunication.Battle
{
	/// <summary>
	/// Converts between the battle client's data classes and their wire messages. Enum members
	/// match by position on both sides; times go on the wire as UNIX seconds.
	/// </summary>
	internal static class MessageConversion
	{
		/// <summary>
		/// Outbound user conversion. Any field added to both classes has to be added here and in
		/// the reverse conversion below; otherwise it silently keeps its default on the other side.
		/// </summary>
		public static UserDataForBattleLobby Convert(this BattleLobbyUserData UserData)
		{
			var message = new UserDataForBattleLobby
			{
				UserId = UserData.UserId,
				Rank = UserData.Rank,
				TitleId = UserData.TitleId,
				WeaponId = UserData.WeaponId,
				TopArmorId = UserData.TopArmorId,
				BottomArmorId = UserData.BottomArmorId,
				HeadArmorId = UserData.HeadArmorId,
				BackArmorId = UserData.BackArmorId,
				CharacterFormId = UserData.CharacterFormId,
				BackArmorLocatePoint = UserData.BackArmorLocatePoint,
				HeadArmorLocatePoint = UserData.HeadArmorLocatePoint,
				HeadArmorVisibleTop = UserData.HeadArmorVisibleTop,
				Name = UserData.Name,
				BaseType = UserData.BaseType,
				BodySize = UserData.BodySize,
				BustSize = UserData.BustSize,
				HairColor = UserData.HairColor,
				SkinColor = UserData.SkinColor,
				EyeColor = UserData.EyeColor,
				PatternColor = UserData.PatternColor,
				HairId = UserData.HairId,
				FaceId = UserData.FaceId,
				PatternTextureId = UserData.PatternTextureId,
				IsHost = UserData.IsHost,
				MemberNumber = UserData.MemberNumber,
				Hp = UserData.Hp,
				DataDrainEnchantType = UserData.DataDrainEnchantType,
				FriendId = UserData.FriendId,
				TotalAttack = UserData.TotalAttack,
				TotalDefense = UserData.TotalDefense,
				Leader = UserData.Leader,
			};
			// Party is appended to, not assigned, so this relies on the new message already
			// holding a list. Each character carries only form id, level and position.
			message.Party.AddRange(UserData.Party.Select(Character => new CharacterFormDataForBattleLobby
			{
				CharacterFormId = Character.CharacterFormId,
				Level = Character.Level,
				Position = Character.Position,
			}));
			return message;
		}

		/// <summary>
		/// Inbound mirror of the method above, copying the same field set in the other direction.
		/// </summary>
		public static BattleLobbyUserData Convert(this UserDataForBattleLobby Message)
		{
			var userData = new BattleLobbyUserData
			{
				UserId = Message.UserId,
				Rank = Message.Rank,
				TitleId = Message.TitleId,
				WeaponId = Message.WeaponId,
				TopArmorId = Message.TopArmorId,
				BottomArmorId = Message.BottomArmorId,
				HeadArmorId = Message.HeadArmorId,
				BackArmorId = Message.BackArmorId,
				CharacterFormId = Message.CharacterFormId,
				BackArmorLocatePoint = Message.BackArmorLocatePoint,
				HeadArmorLocatePoint = Message.HeadArmorLocatePoint,
				HeadArmorVisibleTop = Message.HeadArmorVisibleTop,
				Name = Message.Name,
				BaseType = Message.BaseType,
				BodySize = Message.BodySize,
				BustSize = Message.BustSize,
				HairColor = Message.HairColor,
				SkinColor = Message.SkinColor,
				EyeColor = Message.EyeColor,
				PatternColor = Message.PatternColor,
				HairId = Message.HairId,
				FaceId = Message.FaceId,
				PatternTextureId = Message.PatternTextureId,
				IsHost = Message.IsHost,
				MemberNumber = Message.MemberNumber,
				Hp = Message.Hp,
				DataDrainEnchantType = Message.DataDrainEnchantType,
				FriendId = Message.FriendId,
				TotalAttack = Message.TotalAttack,
				TotalDefense = Message.TotalDefense,
				Leader = Message.Leader,
			};
			// Each wire character becomes a new BattleLobbyCharacterFormData. The cast changes
			// only its static type to the interface.
			userData.Party.AddRange(Message.Party.Select(Character => (IBattleLobbyCharacterFormData)new BattleLobbyCharacterFormData
			{
				CharacterFormId = Character.CharacterFormId,
				Level = Character.Level,
				Position = Character.Position,
			}));
			return userData;
		}

		/// <summary>
		/// Deferred Select: messages are converted only as the result is enumerated, and again on
		/// each enumeration, giving new objects every time.
		/// </summary>
		public static IEnumerable<BattleLobbyUserData> Convert(this List<UserDataForBattleLobby> Messages)
		{
			return Messages.Select(Message => Message.Convert());
		}

		/// <summary>
		/// Only Identifier, Hp and FlinchingAmount go out. This is deferred like the list
		/// conversion above.
		/// </summary>
		public static IEnumerable<ClEnemyDataForBattle> Convert(this IEnumerable<BattleEnemyData> EnemyData)
		{
			return EnemyData.Select(Enemy => new ClEnemyDataForBattle
			{
				Identifier = Enemy.Identifier,
				Hp = Enemy.Hp,
				FlinchingAmount = Enemy.FlinchingAmount,
			});
		}

		/// <summary>
		/// Enum casts map by number: a TargetType whose value is 2 becomes the
		/// IdentifierTypeForBattle member with value 2, whatever its name.
		/// </summary>
		public static DamageForBattle Convert(this IBattleDamage Damage)
		{
			var message = new DamageForBattle
			{
				TargetType = (IdentifierTypeForBattle)Damage.TargetType,
				TargetIdentifier = Damage.TargetIdentifier,
				Damage = Damage.Damage,
				EnemyState = (EnemyStateAfterDamage)Damage.EnemyState,
				IsSpecific = Damage.IsSpecific,
			};
			// Both worker lists are copied in order, so any pairing by index between WorkerType
			// and WorkerIdentifier survives.
			message.WorkerType.AddRange(Damage.WorkerType.Select(Type => (IdentifierTypeForBattle)Type));
			message.WorkerIdentifier.AddRange(Damage.WorkerIdentifier);
			return message;
		}

		public static BattleDamage Convert(this DamageForBattle Message)
		{
			var damage = new BattleDamage
			{
				TargetType = (BattleIdentifierType)Message.TargetType,
				TargetIdentifier = Message.TargetIdentifier,
				Damage = Message.Damage,
				EnemyState = (BattleEnemyStateAfterDamage)Message.EnemyState,
				IsSpecific = Message.IsSpecific,
			};
			// The inbound casts use the same numeric mapping, so an out-and-back trip returns the
			// original enum values.
			damage.WorkerType.AddRange(Message.WorkerType.Select(Type => (BattleIdentifierType)Type));
			damage.WorkerIdentifier.AddRange(Message.WorkerIdentifier);
			return damage;
		}

		public static DataDrainDamage Convert(this BattleDataDrainDamage DataDrainDamage)
		{
			var message = new DataDrainDamage();
			// Damages and enchants go through the single-item overloads, in order.
			message.Damage.AddRange(DataDrainDamage.Damage.Select(Damage => Damage.Convert()));
			message.Enchant.AddRange(DataDrainDamage.Enchant.Select(Enchant => Enchant.Convert()));
			return message;
		}

		public static BattleDataDrainDamage Convert(this DataDrainDamage Message)
		{
			var dataDrainDamage = new BattleDataDrainDamage();
			// Reuses the inbound single-item conversions; the interface casts only change the
			// static type the lists receive.
			dataDrainDamage.Damage.AddRange(Message.Damage.Select(Damage => (IBattleDamage)Damage.Convert()));
			dataDrainDamage.Enchant.AddRange(Message.Enchant.Select(Enchant => (IBattleUpdateEnchant)Enchant.Convert()));
			return dataDrainDamage;
		}

		public static UpdateEnchantForBattle Convert(this IBattleUpdateEnchant UpdateEnchant)
		{
			var message = new UpdateEnchantForBattle
			{
				TargetType = (IdentifierTypeForBattle)UpdateEnchant.TargetType,
				TargetIdentifier = UpdateEnchant.TargetIdentifier,
			};
			// Each enchant is rebuilt as a wire entry. EndDateTime is the only field that changes
			// form here, via ToUnixTime.
			message.Enchants.AddRange(UpdateEnchant.Enchants.Select(Enchant => new EnchantForBattle
			{
				Identifier = Enchant.Identifier,
				EnchantType = Enchant.EnchantType,
				EndDateTime = Enchant.EndDateTime.ToUnixTime(),
				Amount = Enchant.Amount,
				AmountType = Enchant.AmountType,
				IsSpecific = Enchant.IsSpecific,
			}));
			// The ids to delete are copied unchanged, separately from the enchants above.
			message.DeleteEnchantIdentifiers.AddRange(UpdateEnchant.DeleteEnchantIdentifiers);
			return message;
		}

		public static BattleUpdateEnchant Convert(this UpdateEnchantForBattle Message)
		{
			var updateEnchant = new BattleUpdateEnchant
			{
				TargetType = (BattleIdentifierType)Message.TargetType,
				TargetIdentifier = Message.TargetIdentifier,
			};
			// Inbound, EndDateTime goes back through ToDateTime, the reverse of the outbound step.
			updateEnchant.Enchants.AddRange(Message.Enchants.Select(Enchant => (IBattleEnchant)new BattleEnchant
			{
				Identifier = Enchant.Identifier,
				EnchantType = Enchant.EnchantType,
				EndDateTime = Enchant.EndDateTime.ToDateTime(),
				Amount = Enchant.Amount,
				AmountType = Enchant.AmountType,
				IsSpecific = Enchant.IsSpecific,
			}));
			updateEnchant.DeleteEnchantIdentifiers.AddRange(Message.DeleteEnchantIdentifiers);
			return updateEnchant;
		}

		/// <summary>
		/// A plain two-field copy; the inbound overload below mirrors it.
		/// </summary>
		public static AddDataDrainGaugeForBattle Convert(this BattleAddDataDrainGauge AddDataDrainGauge)
		{
			return new AddDataDrainGaugeForBattle
			{
				UserId = AddDataDrainGauge.UserId,
				DataDrainGauge = AddDataDrainGauge.DataDrainGauge,
			};
		}

		public static BattleAddDataDrainGauge Convert(this AddDataDrainGaugeForBattle Message)
		{
			return new BattleAddDataDrainGauge
			{
				UserId = Message.UserId,
				DataDrainGauge = Message.DataDrainGauge,
			};
		}

		/// <summary>
		/// Action crosses by cast like the other enums; every other field is copied as is.
		/// </summary>
		public static AddContributedPointForBattle Convert(this BattleAddContributedPoint AddContributedPoint)
		{
			return new AddContributedPointForBattle
			{
				UserId = AddContributedPoint.UserId,
				ContributedPoint = AddContributedPoint.ContributedPoint,
				Action = (AddContributedPointAction)AddContributedPoint.Action,
				Damage = AddContributedPoint.Damage,
				SkillId = AddContributedPoint.SkillId,
				ComboCount = AddContributedPoint.ComboCount,
				RengekiCount = AddContributedPoint.RengekiCount,
				EnemyIdentifier = AddContributedPoint.EnemyIdentifier,
			};
		}

		public static BattleAddContributedPoint Convert(this AddContributedPointForBattle Message)
		{
			return new BattleAddContributedPoint
			{
				UserId = Message.UserId,
				ContributedPoint = Message.ContributedPoint,
				Action = (BattleAddContributedPointAction)Message.Action,
				Damage = Message.Damage,
				SkillId = Message.SkillId,
				ComboCount = Message.ComboCount,
				RengekiCount = Message.RengekiCount,
				EnemyIdentifier = Message.EnemyIdentifier,
			};
		}

		/// <summary>
		/// Inbound only: both times come back through ToDateTime, and the user ids are appended to
		/// the new object's list.
		/// </summary>
		public static BattleChargedDataDrain Convert(this SvChargedDataDrainForBattle Message)
		{
			var chargedDataDrain = new BattleChargedDataDrain
			{
				NowDateTime = Message.NowDateTime.ToDateTime(),
				EndDateTime = Message.EndDateTime.ToDateTime(),
			};
			chargedDataDrain.UserIds.AddRange(Message.UserIds);
			return chargedDataDrain;
		}

		/// <summary>
		/// Carries nothing but the user ids.
		/// </summary>
		public static BattleInvokeDataDrain Convert(this SvInvokeDataDrainForBattle Message)
		{
			var invokeDataDrain = new BattleInvokeDataDrain();
			invokeDataDrain.UserIds.AddRange(Message.UserIds);
			return invokeDataDrain;
		}

		/// <summary>
		/// Carries only the two times, with no user list.
		/// </summary>
		public static BattleNotEndChargeDataDrain Convert(this SvNotEndChargeDataDrain Message)
		{
			return new BattleNotEndChargeDataDrain
			{
				NowDateTime = Message.NowDateTime.ToDateTime(),
				EndDateTime = Message.EndDateTime.ToDateTime(),
			};
		}
	}
}
