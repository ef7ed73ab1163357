/*
 * Extension methods give chainable, null-tolerant access to the fields of Player, Parameter,
 * ExtraUserData and TownFind objects. Each field has a setter that returns the same object so
 * calls can be chained. It also has an optional setter that skips a null value, a lazy projection
 * over a sequence, and a reader that hands the value to a callback and returns the object. The two
 * list fields of ExtraUserData also get removal by id and merge by id. A merge replaces entries
 * whose ids match and appends the rest. No state is kept here; all of it lives in the objects
 * passed in.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using Model;
using Model.Master;
using Network;
using static Model.User;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
	/// <summary>
	/// Lazy projection. Because the body is an iterator, the null check and every read run only
	/// when the result is enumerated, not when the method is called. A null Self gives an empty
	/// sequence. A null element throws when the loop reaches it. All the sequence getters below
	/// follow this pattern.
	/// </summary>
	public static IEnumerable<long> GetEyeColorId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.EyeColorId;
		}
	}

	/// <summary>
	/// Callback reader, overloaded by name with the sequence getter. It passes the current value to
	/// OnGot and returns Self so a chain can go on. If Self or OnGot is null, nothing is called and
	/// Self comes back unchanged, which may be null.
	/// </summary>
	public static global::Model.User.Player GetEyeColorId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.EyeColorId);
		return Self;
	}

	/// <summary>
	/// Setter. It returns null for a null Self instead of throwing. A chain started on null
	/// therefore stays null, and every later call in that chain does nothing.
	/// </summary>
	public static global::Model.User.Player SetRarity(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Rarity = Value;
		return Self;
	}

	/// <summary>
	/// Only a non-null Value is written. For example, OptionallySetRarity(null) leaves Rarity as it
	/// was, while OptionallySetRarity(0) sets it to 0. A partial update can pass null for the
	/// fields it does not carry.
	/// </summary>
	public static global::Model.User.Player OptionallySetRarity(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Rarity = Value.Value;
		}
		return Self;
	}

	/// <summary>
	/// Each enumeration reads the current Rarity of every entry. If values change between two
	/// enumerations of the same result, the second pass sees the new values.
	/// </summary>
	public static IEnumerable<long> GetRarity(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Rarity;
		}
	}

	public static global::Model.User.Player GetRarity(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Rarity);
		return Self;
	}

	/// <summary>
	/// UserFittingId has the same four methods as Rarity: plain set, null-skipping set, sequence
	/// projection and callback reader. All of them return or yield without throwing when Self is
	/// null.
	/// </summary>
	public static global::Model.User.Player SetUserFittingId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.UserFittingId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetUserFittingId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.UserFittingId = Value.Value;
		}
		return Self;
	}

	/// <summary>
	/// Yields one value per entry in input order, so the output can be zipped back to the players
	/// it came from.
	/// </summary>
	public static IEnumerable<long> GetUserFittingId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.UserFittingId;
		}
	}

	public static global::Model.User.Player GetUserFittingId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.UserFittingId);
		return Self;
	}

	/// <summary>
	/// Same setter pattern for UserCharacterFormId. The value is stored as given, with no range or
	/// existence check.
	/// </summary>
	public static global::Model.User.Player SetUserCharacterFormId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.UserCharacterFormId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetUserCharacterFormId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.UserCharacterFormId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetUserCharacterFormId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.UserCharacterFormId;
		}
	}

	public static global::Model.User.Player GetUserCharacterFormId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.UserCharacterFormId);
		return Self;
	}

	/// <summary>
	/// WeaponId and the three armor ids below each get the same setter and getter set. Each call
	/// touches only its own field.
	/// </summary>
	public static global::Model.User.Player SetWeaponId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.WeaponId = Value;
		return Self;
	}

	/// <summary>
	/// The HasValue test on the nullable argument decides whether WeaponId is overwritten. A zero
	/// or negative id still counts as a value and is written.
	/// </summary>
	public static global::Model.User.Player OptionallySetWeaponId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.WeaponId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetWeaponId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.WeaponId;
		}
	}

	public static global::Model.User.Player GetWeaponId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.WeaponId);
		return Self;
	}

	public static global::Model.User.Player SetTopArmorId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.TopArmorId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetTopArmorId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.TopArmorId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetTopArmorId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.TopArmorId;
		}
	}

	public static global::Model.User.Player GetTopArmorId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.TopArmorId);
		return Self;
	}

	/// <summary>
	/// Setting BottomArmorId leaves TopArmorId, HeadArmorId and BackArmorId untouched. Each slot
	/// must be set by its own call.
	/// </summary>
	public static global::Model.User.Player SetBottomArmorId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.BottomArmorId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetBottomArmorId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.BottomArmorId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetBottomArmorId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.BottomArmorId;
		}
	}

	public static global::Model.User.Player GetBottomArmorId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.BottomArmorId);
		return Self;
	}

	/// <summary>
	/// The null Self check comes before the assignment, so a null Player returns null instead of
	/// raising NullReferenceException.
	/// </summary>
	public static global::Model.User.Player SetHeadArmorId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.HeadArmorId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetHeadArmorId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.HeadArmorId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetHeadArmorId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.HeadArmorId;
		}
	}

	public static global::Model.User.Player GetHeadArmorId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.HeadArmorId);
		return Self;
	}

	public static global::Model.User.Player SetBackArmorId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.BackArmorId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetBackArmorId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.BackArmorId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetBackArmorId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.BackArmorId;
		}
	}

	public static global::Model.User.Player GetBackArmorId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.BackArmorId);
		return Self;
	}

	/// <summary>
	/// DisplayPattern is a string, so the plain setter also accepts null and will clear the field.
	/// </summary>
	public static global::Model.User.Player SetDisplayPattern(this global::Model.User.Player Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.DisplayPattern = Value;
		return Self;
	}

	/// <summary>
	/// For a string field, null is the only value treated as absent. Any non-null string, including
	/// an empty one, overwrites DisplayPattern.
	/// </summary>
	public static global::Model.User.Player OptionallySetDisplayPattern(this global::Model.User.Player Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.DisplayPattern = Value;
		}
		return Self;
	}

	/// <summary>
	/// Yields whatever each entry holds, including null, so callers may need to handle null
	/// elements.
	/// </summary>
	public static IEnumerable<string> GetDisplayPattern(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.DisplayPattern;
		}
	}

	public static global::Model.User.Player GetDisplayPattern(this global::Model.User.Player Self, Action<string> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.DisplayPattern);
		return Self;
	}

	/// <summary>
	/// UserPlayerCharacterModelId follows the same long-valued pattern as the other Player ids.
	/// </summary>
	public static global::Model.User.Player SetUserPlayerCharacterModelId(this global::Model.User.Player Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.UserPlayerCharacterModelId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetUserPlayerCharacterModelId(this global::Model.User.Player Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.UserPlayerCharacterModelId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetUserPlayerCharacterModelId(this IEnumerable<global::Model.User.Player> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.UserPlayerCharacterModelId;
		}
	}

	public static global::Model.User.Player GetUserPlayerCharacterModelId(this global::Model.User.Player Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.UserPlayerCharacterModelId);
		return Self;
	}

	/// <summary>
	/// From here the same four-method pattern is applied to Parameter fields. It starts with Rank
	/// and behaves as the Player methods do for null Self and null arguments.
	/// </summary>
	public static global::Model.User.Parameter SetRank(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Rank = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetRank(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Rank = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetRank(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Rank;
		}
	}

	public static global::Model.User.Parameter GetRank(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Rank);
		return Self;
	}

	/// <summary>
	/// Exp is written exactly as given; nothing here checks it against Rank.
	/// </summary>
	public static global::Model.User.Parameter SetExp(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Exp = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetExp(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Exp = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetExp(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Exp;
		}
	}

	public static global::Model.User.Parameter GetExp(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Exp);
		return Self;
	}

	/// <summary>
	/// Wp and WpUpdateDate are separate fields with separate setters. Changing one never updates
	/// the other, so a caller that needs both must set both.
	/// </summary>
	public static global::Model.User.Parameter SetWp(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Wp = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetWp(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Wp = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetWp(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Wp;
		}
	}

	public static global::Model.User.Parameter GetWp(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Wp);
		return Self;
	}

	/// <summary>
	/// WpUpdateDate is stored as a raw string, with no parsing or format check in this setter.
	/// </summary>
	public static global::Model.User.Parameter SetWpUpdateDate(this global::Model.User.Parameter Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.WpUpdateDate = Value;
		return Self;
	}

	/// <summary>
	/// A null string keeps the stored WpUpdateDate, while any other string replaces it.
	/// </summary>
	public static global::Model.User.Parameter OptionallySetWpUpdateDate(this global::Model.User.Parameter Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.WpUpdateDate = Value;
		}
		return Self;
	}

	public static IEnumerable<string> GetWpUpdateDate(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.WpUpdateDate;
		}
	}

	public static global::Model.User.Parameter GetWpUpdateDate(this global::Model.User.Parameter Self, Action<string> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.WpUpdateDate);
		return Self;
	}

	/// <summary>
	/// Dp and DpUpdateDate mirror the Wp pair. They are independent fields with no link made
	/// between them here.
	/// </summary>
	public static global::Model.User.Parameter SetDp(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Dp = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetDp(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Dp = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetDp(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Dp;
		}
	}

	public static global::Model.User.Parameter GetDp(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Dp);
		return Self;
	}

	public static global::Model.User.Parameter SetDpUpdateDate(this global::Model.User.Parameter Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.DpUpdateDate = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetDpUpdateDate(this global::Model.User.Parameter Self, string Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.DpUpdateDate = Value;
		}
		return Self;
	}

	public static IEnumerable<string> GetDpUpdateDate(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.DpUpdateDate;
		}
	}

	public static global::Model.User.Parameter GetDpUpdateDate(this global::Model.User.Parameter Self, Action<string> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.DpUpdateDate);
		return Self;
	}

	/// <summary>
	/// PartyCost and EquipmentCost get the same setters. No sum or limit across the two is computed
	/// here.
	/// </summary>
	public static global::Model.User.Parameter SetPartyCost(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.PartyCost = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetPartyCost(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.PartyCost = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetPartyCost(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.PartyCost;
		}
	}

	public static global::Model.User.Parameter GetPartyCost(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.PartyCost);
		return Self;
	}

	public static global::Model.User.Parameter SetEquipmentCost(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.EquipmentCost = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetEquipmentCost(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.EquipmentCost = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetEquipmentCost(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.EquipmentCost;
		}
	}

	public static global::Model.User.Parameter GetEquipmentCost(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.EquipmentCost);
		return Self;
	}

	/// <summary>
	/// FriendCount and FriendApplyCount are stored independently. Nothing here checks one against
	/// the other.
	/// </summary>
	public static global::Model.User.Parameter SetFriendCount(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.FriendCount = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetFriendCount(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.FriendCount = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetFriendCount(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.FriendCount;
		}
	}

	public static global::Model.User.Parameter GetFriendCount(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.FriendCount);
		return Self;
	}

	public static global::Model.User.Parameter SetFriendApplyCount(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.FriendApplyCount = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetFriendApplyCount(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.FriendApplyCount = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetFriendApplyCount(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.FriendApplyCount;
		}
	}

	public static global::Model.User.Parameter GetFriendApplyCount(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.FriendApplyCount);
		return Self;
	}

	/// <summary>
	/// FavoriteCharacterId is stored as a bare id; no lookup is made to check that it exists.
	/// </summary>
	public static global::Model.User.Parameter SetFavoriteCharacterId(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.FavoriteCharacterId = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetFavoriteCharacterId(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.FavoriteCharacterId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetFavoriteCharacterId(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.FavoriteCharacterId;
		}
	}

	public static global::Model.User.Parameter GetFavoriteCharacterId(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.FavoriteCharacterId);
		return Self;
	}

	public static global::Model.User.Parameter SetTitleId(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.TitleId = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetTitleId(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.TitleId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetTitleId(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.TitleId;
		}
	}

	public static global::Model.User.Parameter GetTitleId(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.TitleId);
		return Self;
	}

	/// <summary>
	/// UserPartyId is the last Parameter field handled in this file and has the same setter and
	/// getter shape.
	/// </summary>
	public static global::Model.User.Parameter SetUserPartyId(this global::Model.User.Parameter Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.UserPartyId = Value;
		return Self;
	}

	public static global::Model.User.Parameter OptionallySetUserPartyId(this global::Model.User.Parameter Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.UserPartyId = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetUserPartyId(this IEnumerable<global::Model.User.Parameter> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.UserPartyId;
		}
	}

	public static global::Model.User.Parameter GetUserPartyId(this global::Model.User.Parameter Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.UserPartyId);
		return Self;
	}

	/// <summary>
	/// Stores the given list reference itself, not a copy. Changes made later through the caller's
	/// reference show up in TownFindList, and the reverse is also true. Passing null clears the
	/// field.
	/// </summary>
	public static global::Network.ExtraUserData SetTownFindList(this global::Network.ExtraUserData Self, List<global::Model.TownFind> Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.TownFindList = Value;
		return Self;
	}

	/// <summary>
	/// A null list keeps the current TownFindList, while an empty list replaces it and leaves it
	/// empty.
	/// </summary>
	public static global::Network.ExtraUserData OptionallySetTownFindList(this global::Network.ExtraUserData Self, List<global::Model.TownFind> Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.TownFindList = Value;
		}
		return Self;
	}

	/// <summary>
	/// For each id in IdList, this scans TownFindList and removes at most one entry with that id.
	/// Ids not found are ignored. An id listed twice removes two matching entries if two exist. For
	/// example, ids [5,7,5] with IdList [5] become [7,5]. TownFindList is read directly, so it must
	/// be non-null when IdList has any ids.
	/// </summary>
	public static global::Network.ExtraUserData RemoveTownFind(this global::Network.ExtraUserData Self, IEnumerable<long> IdList)
	{
		if (Self == null || IdList == null)
		{
			return Self;
		}
		foreach (var id in IdList)
		{
			foreach (var entry in Self.TownFindList)
			{
				if (entry.Id == id)
				{
					// Leaving the inner foreach right after Remove is required. Continuing to
					// enumerate a List after changing it would throw InvalidOperationException.
					Self.TownFindList.Remove(entry);
					break;
				}
			}
		}
		return Self;
	}

	/// <summary>
	/// Copies Source into a new list first. MergeTownFindByMove then removes items from that copy,
	/// not from the caller's collection, and stores the copy itself when the destination is empty.
	/// The copy also enumerates a lazy source exactly once.
	/// </summary>
	public static global::Network.ExtraUserData MergeTownFind(this global::Network.ExtraUserData Self, IEnumerable<global::Model.TownFind> Source)
	{
		if (Self == null || Source == null)
		{
			return Self;
		}
		return Self.MergeTownFindByMove(new List<global::Model.TownFind>(Source));
	}

	/// <summary>
	/// Consumes Source. Matched items are removed from it, and if TownFindList is null or empty,
	/// the Source list object itself becomes TownFindList. A caller passing its own list should not
	/// rely on that list afterwards.
	/// </summary>
	public static global::Network.ExtraUserData MergeTownFindByMove(this global::Network.ExtraUserData Self, List<global::Model.TownFind> Source)
	{
		if (Self == null || Source == null)
		{
			return Self;
		}
		var Destination = Self.TownFindList;
		// An empty Source changes nothing; even a null TownFindList stays null.
		if (Source.Count > 0)
		{
			// With nothing to match against, the whole Source list is adopted as is, keeping its
			// order and any duplicate ids.
			if (Destination == null || Destination.Count <= 0)
			{
				Self.TownFindList = Source;
				return Self;
			}
			// Each existing entry is replaced by the first Source item with the same id, keeping
			// its position. For example, destination ids [1,2] and source ids [2,3] give [1, new
			// 2, 3].
			for (var i = 0; i < Destination.Count; i++)
			{
				var id = Destination[i].Id;
				for (var j = 0; j < Source.Count; j++)
				{
					if (id == Source[j].Id)
					{
						Destination[i] = Source[j];
						// Removing the matched item stops it from also being appended below. It
						// also stops it from replacing a second destination entry with the same
						// id. The break leaves the loop before index j could point past the
						// removed item.
						Source.RemoveAt(j);
						break;
					}
				}
			}
			// Source items that matched nothing are appended in their original order after all
			// existing entries. For example, source ids [9,4] add 9 and then 4.
			for (var i = 0; i < Source.Count; i++)
			{
				Destination.Add(Source[i]);
			}
		}
		return Self;
	}

	public static IEnumerable<List<global::Model.TownFind>> GetTownFindList(this IEnumerable<global::Network.ExtraUserData> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.TownFindList;
		}
	}

	/// <summary>
	/// Passes the live list reference to OnGot, so changes the callback makes to the list are made
	/// to TownFindList itself.
	/// </summary>
	public static global::Network.ExtraUserData GetTownFindList(this global::Network.ExtraUserData Self, Action<List<global::Model.TownFind>> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.TownFindList);
		return Self;
	}

	/// <summary>
	/// OpenablaTreasureList gets the same set, remove and merge helpers as TownFindList, applied to
	/// Model.User.Item entries matched by Id.
	/// </summary>
	public static global::Network.ExtraUserData SetOpenablaTreasureList(this global::Network.ExtraUserData Self, List<global::Model.User.Item> Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.OpenablaTreasureList = Value;
		return Self;
	}

	public static global::Network.ExtraUserData OptionallySetOpenablaTreasureList(this global::Network.ExtraUserData Self, List<global::Model.User.Item> Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.OpenablaTreasureList = Value;
		}
		return Self;
	}

	/// <summary>
	/// Removes at most one item per id occurrence, in the same way as RemoveTownFind. It also needs
	/// a non-null OpenablaTreasureList whenever IdList is not empty.
	/// </summary>
	public static global::Network.ExtraUserData RemoveOpenablaTreasure(this global::Network.ExtraUserData Self, IEnumerable<long> IdList)
	{
		if (Self == null || IdList == null)
		{
			return Self;
		}
		foreach (var id in IdList)
		{
			foreach (var entry in Self.OpenablaTreasureList)
			{
				if (entry.Id == id)
				{
					Self.OpenablaTreasureList.Remove(entry);
					break;
				}
			}
		}
		return Self;
	}

	/// <summary>
	/// Works on a fresh copy of Source, so the caller's sequence is left intact while the
	/// move-based merge consumes the copy.
	/// </summary>
	public static global::Network.ExtraUserData MergeOpenablaTreasure(this global::Network.ExtraUserData Self, IEnumerable<global::Model.User.Item> Source)
	{
		if (Self == null || Source == null)
		{
			return Self;
		}
		return Self.MergeOpenablaTreasureByMove(new List<global::Model.User.Item>(Source));
	}

	/// <summary>
	/// Updates matching Item entries in place and appends the unmatched ones. If the stored list is
	/// null or empty, the Source list object itself is stored. Either way, Source loses every item
	/// that matched.
	/// </summary>
	public static global::Network.ExtraUserData MergeOpenablaTreasureByMove(this global::Network.ExtraUserData Self, List<global::Model.User.Item> Source)
	{
		if (Self == null || Source == null)
		{
			return Self;
		}
		var Destination = Self.OpenablaTreasureList;
		if (Source.Count > 0)
		{
			if (Destination == null || Destination.Count <= 0)
			{
				Self.OpenablaTreasureList = Source;
				return Self;
			}
			for (var i = 0; i < Destination.Count; i++)
			{
				var id = Destination[i].Id;
				for (var j = 0; j < Source.Count; j++)
				{
					if (id == Source[j].Id)
					{
						Destination[i] = Source[j];
						Source.RemoveAt(j);
						break;
					}
				}
			}
			for (var i = 0; i < Source.Count; i++)
			{
				Destination.Add(Source[i]);
			}
		}
		return Self;
	}

	/// <summary>
	/// Yields each ExtraUserData's list reference, which may be null, rather than the items inside
	/// it.
	/// </summary>
	public static IEnumerable<List<global::Model.User.Item>> GetOpenablaTreasureList(this IEnumerable<global::Network.ExtraUserData> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.OpenablaTreasureList;
		}
	}

	public static global::Network.ExtraUserData GetOpenablaTreasureList(this global::Network.ExtraUserData Self, Action<List<global::Model.User.Item>> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.OpenablaTreasureList);
		return Self;
	}

	/// <summary>
	/// Only readers for TableName appear here; the value is taken from each TownFind as it is.
	/// </summary>
	public static IEnumerable<string> GetTableName(this IEnumerable<global::Model.TownFind> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.TableName;
		}
	}

	public static global::Model.TownFind GetTableName(this global::Model.TownFind Self, Action<string> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.TableName);
		return Self;
	}

	/// <summary>
	/// Id is the key that RemoveTownFind and MergeTownFindByMove match on. Changing it on an entry
	/// already in a TownFindList changes which later removals and merges affect that entry.
	/// </summary>
	public static global::Model.TownFind SetId(this global::Model.TownFind Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.Id = Value;
		return Self;
	}

	/// <summary>
	/// A null Value keeps the current Id. Any long value, including zero, is written.
	/// </summary>
	public static global::Model.TownFind OptionallySetId(this global::Model.TownFind Self, long? Value)
	{
		if (Self == null)
		{
			return null;
		}
		if (Value != null)
		{
			Self.Id = Value.Value;
		}
		return Self;
	}

	public static IEnumerable<long> GetId(this IEnumerable<global::Model.TownFind> Self)
	{
		if (Self == null)
		{
			yield break;
		}
		foreach (var entry in Self)
		{
			yield return entry.Id;
		}
	}

	public static global::Model.TownFind GetId(this global::Model.TownFind Self, Action<long> OnGot)
	{
		if (Self == null || OnGot == null)
		{
			return Self;
		}
		OnGot(Self.Id);
		return Self;
	}

	/// <summary>
	/// Same setter shape as SetId. It returns null for a null TownFind and otherwise writes the
	/// value and returns the same object.
	/// </summary>
	public static global::Model.TownFind SetTownFindMaterialId(this global::Model.TownFind Self, long Value)
	{
		if (Self == null)
		{
			return null;
		}

		Self.TownFindMaterialId = Value;
		return Self;
	}
}
