/*
 * Fluent extension methods for reading and writing the fields of three user model types: MaxValue,
 * PlayerModel and Player. Most fields get a set of four methods: a setter, an optional setter that
 * writes only when a value is supplied, a sequence getter that projects the field across many
 * instances, and a callback getter that hands the value to a delegate. Setters and callback
 * getters return the same instance, so calls chain, and a null instance passes through the chain
 * as null instead of throwing. The methods keep no state of their own and need no call order,
 * though a later write to a field replaces an earlier one.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using UnityEngine;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
	#region MaxValue
	
	//========================================================================================
	//						최대치 값 - 각종 리미트를 담은 클래스
	//========================================================================================
	public static IEnumerable<long> GetMaxDp (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		// This runs lazily, on the first MoveNext and not when GetMaxDp is called, so a null
		// source gives an empty sequence at enumeration time.
		if ( Self == null ) yield break;
		// Values come out in the source's order, one per element. For example, two instances with
		// MaxDp 5 and 7 yield 5 then 7. Elements are not checked for null, so each element must be
		// non-null.
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxDp;
	}

	/// <summary>
	/// Hands the value to a callback instead of returning it, so the return type stays MaxValue and
	/// a chain such as GetMaxDp(v =&gt; dp = v).SetMaxItemCount(10) can go on.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxDp (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		// A null instance or a null callback skips the read without error. The instance, or null,
		// is still returned so the chain continues.
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		// The callback runs synchronously before this method returns. Any exception it throws
		// reaches the caller, and the instance is not returned.
		OnGot(Self.MaxDp);
		return Self;
	}

	/// <summary>
	/// Writes MaxItemCount and returns the same instance, so several limits can be set in one
	/// expression.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxItemCount (this global::Model.User.MaxValue Self, long Value)
	{
		// Returning null here lets the next chained extension call see null and skip its work as
		// well, so a chain started on null does nothing from start to end.
		if ( Self == null ) return null;
		// The value is assigned as given. Zero and negative numbers are written with no range
		// check.
		Self.MaxItemCount = Value;
		return Self;
	}

	/// <summary>
	/// Used for partial updates: SetMaxItemCount(100).OptionallySetMaxItemCount(null) leaves 100 in
	/// place, while OptionallySetMaxItemCount(200) makes it 200.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxItemCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		// Only a present value is written. A Nullable without a value leaves the field untouched
		// and is not turned into zero.
		if (Value.HasValue) Self.MaxItemCount = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetMaxItemCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		// Same lazy null handling as the other sequence getters: no exception at call time, and an
		// empty sequence once enumerated.
		if ( Self == null ) yield break;
		// Since this is deferred, values are read when enumerated, not when called. A change to an
		// instance between the call and enumeration therefore shows in the result.
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxItemCount;
	}

	/// <summary>
	/// The callback form is useful in the middle of a chain, for example to capture MaxItemCount
	/// before OptionallySetMaxItemCount changes it.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxItemCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		// The delegate receives a copy of the long value. Assigning to the parameter inside the
		// callback does not change the field.
		OnGot(Self.MaxItemCount);
		return Self;
	}

	/// <summary>
	/// Same chaining contract as the other setters: the returned reference is the argument itself,
	/// not a new object.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxEquipmentCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		// There is no check against MaxItemCount or any other limit. Each field is written on its
		// own.
		Self.MaxEquipmentCount = Value;
		return Self;
	}

	/// <summary>
	/// Calls may be layered: base values from a Set call, then overrides from optional values that
	/// may be missing.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxEquipmentCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		// For example, Value = 40 writes 40, and an empty Value keeps whatever MaxEquipmentCount
		// held before.
		if (Value.HasValue) Self.MaxEquipmentCount = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetMaxEquipmentCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		// Every element is read, so the count of results equals the count of source elements,
		// including any duplicates.
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxEquipmentCount;
	}

	/// <summary>
	/// Passing a null OnGot is allowed. It simply returns the instance unread.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxEquipmentCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxEquipmentCount);
		return Self;
	}

	/// <summary>
	/// Writes MaxCharacterCount. A null Self gives null back, so the caller's chain must tolerate a
	/// null end result.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxCharacterCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		Self.MaxCharacterCount = Value;
		return Self;
	}

	/// <summary>
	/// Optional counterpart of SetMaxCharacterCount. Only HasValue decides the write, never the
	/// size of the number.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxCharacterCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		// An explicit 0 in the Nullable has a value and is written, unlike an empty Nullable.
		if (Value.HasValue) Self.MaxCharacterCount = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetMaxCharacterCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		// The null check comes first inside the iterator, so a foreach over a null source never
		// enters the loop.
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxCharacterCount;
	}

	/// <summary>
	/// Returns Self whether or not the callback ran, so the caller cannot tell from the result
	/// whether a read happened.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxCharacterCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxCharacterCount);
		return Self;
	}

	/// <summary>
	/// Writes MaxFriendCount as given. No relation to MaxFriendApplyCount is enforced.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxFriendCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		Self.MaxFriendCount = Value;
		return Self;
	}

	/// <summary>
	/// Passing the result of a lookup that may be missing straight into this method avoids an if
	/// around each field.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxFriendCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.MaxFriendCount = Value.Value;
		return Self;
	}

	/// <summary>
	/// Useful for sums or maxima over many limit records, for example Max() over the yielded
	/// MaxFriendCount values. Max throws on an empty result, which a null source produces.
	/// </summary>
	public static IEnumerable<long> GetMaxFriendCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxFriendCount;
	}

	/// <summary>
	/// Same callback pattern: read MaxFriendCount, call OnGot once, return the instance.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxFriendCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxFriendCount);
		return Self;
	}

	/// <summary>
	/// Writes MaxFriendApplyCount and returns the instance. A null instance short-circuits to null.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxFriendApplyCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		Self.MaxFriendApplyCount = Value;
		return Self;
	}

	/// <summary>
	/// Leaves MaxFriendApplyCount unchanged when Value has no value, so earlier writes in the same
	/// chain survive.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxFriendApplyCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.MaxFriendApplyCount = Value.Value;
		return Self;
	}

	/// <summary>
	/// Iterator form. Each enumeration of the result walks the source again and rereads the field.
	/// </summary>
	public static IEnumerable<long> GetMaxFriendApplyCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxFriendApplyCount;
	}

	/// <summary>
	/// A chained read: the callback sees MaxFriendApplyCount as it stands at this point in the
	/// chain.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxFriendApplyCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxFriendApplyCount);
		return Self;
	}

	/// <summary>
	/// Writes MaxPartyCount. Later setters in the chain act on the same object, so their order
	/// matters only when they touch the same field.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxPartyCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		Self.MaxPartyCount = Value;
		return Self;
	}

	/// <summary>
	/// With the values null then 3, a chain of two calls gives 3. With 3 then null, it also gives
	/// 3.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxPartyCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.MaxPartyCount = Value.Value;
		return Self;
	}

	/// <summary>
	/// Projects MaxPartyCount from each element in order, lazily.
	/// </summary>
	public static IEnumerable<long> GetMaxPartyCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxPartyCount;
	}

	/// <summary>
	/// The callback is invoked exactly once per non-null call with a non-null delegate.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxPartyCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxPartyCount);
		return Self;
	}

	/// <summary>
	/// Writes MaxPartyMemberCount with no check against MaxPartyCount or any other field.
	/// </summary>
	public static global::Model.User.MaxValue SetMaxPartyMemberCount (this global::Model.User.MaxValue Self, long Value)
	{
		if ( Self == null ) return null;
		Self.MaxPartyMemberCount = Value;
		return Self;
	}

	/// <summary>
	/// Optional write of MaxPartyMemberCount, keyed only on HasValue.
	/// </summary>
	public static global::Model.User.MaxValue OptionallySetMaxPartyMemberCount (this global::Model.User.MaxValue Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.MaxPartyMemberCount = Value.Value;
		return Self;
	}

	/// <summary>
	/// Last sequence getter for MaxValue. Its null and laziness rules match the others in this
	/// region.
	/// </summary>
	public static IEnumerable<long> GetMaxPartyMemberCount (this IEnumerable<global::Model.User.MaxValue> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.MaxValue e in Self ) yield return e.MaxPartyMemberCount;
	}

	/// <summary>
	/// Returns Self unchanged apart from whatever the callback itself does to it.
	/// </summary>
	public static global::Model.User.MaxValue GetMaxPartyMemberCount (this global::Model.User.MaxValue Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.MaxPartyMemberCount);
		return Self;
	}

	#endregion
	#region PlayerModel
	
	//========================================================================================
	//							유저 모델 클래스
	//========================================================================================
	public static global::Model.User.PlayerModel SetId (this global::Model.User.PlayerModel Self, long Value)
	{
		// Same null pass-through as the MaxValue setters.
		if ( Self == null ) return null;
		// Id is overwritten with no check for duplicates among other PlayerModel instances.
		Self.Id = Value;
		return Self;
	}

	/// <summary>
	/// Allows copying an optional Id from another source without clearing the current one when none
	/// is given.
	/// </summary>
	public static global::Model.User.PlayerModel OptionallySetId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.Id = Value.Value;
		return Self;
	}

	/// <summary>
	/// Yields each element's Id. Duplicates in the source produce duplicate Ids, since nothing is
	/// filtered.
	/// </summary>
	public static IEnumerable<long> GetId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.Id;
	}

	/// <summary>
	/// Callback read of Id, for example GetId(id =&gt; key = id), followed by more setters in the
	/// same chain.
	/// </summary>
	public static global::Model.User.PlayerModel GetId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.Id);
		return Self;
	}

	/// <summary>
	/// BaseType is written as a raw long. No mapping or validation happens here.
	/// </summary>
	public static global::Model.User.PlayerModel SetBaseType (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.BaseType = Value;
		return Self;
	}

	/// <summary>
	/// Skips the write when Value is empty, so a default of 0 never replaces a real BaseType by
	/// accident.
	/// </summary>
	public static global::Model.User.PlayerModel OptionallySetBaseType (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.BaseType = Value.Value;
		return Self;
	}

	/// <summary>
	/// Lazy projection of BaseType. A null source gives an empty sequence.
	/// </summary>
	public static IEnumerable<long> GetBaseType (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.BaseType;
	}

	public static global::Model.User.PlayerModel GetBaseType (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.BaseType);
		return Self;
	}

	/// <summary>
	/// Writes CharacterFormId and returns the instance for further appearance setters.
	/// </summary>
	public static global::Model.User.PlayerModel SetCharacterFormId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.CharacterFormId = Value;
		return Self;
	}

	/// <summary>
	/// Optional write: with a Nullable holding 12, CharacterFormId becomes 12; with an empty
	/// Nullable it stays as it was.
	/// </summary>
	public static global::Model.User.PlayerModel OptionallySetCharacterFormId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.CharacterFormId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetCharacterFormId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.CharacterFormId;
	}

	public static global::Model.User.PlayerModel GetCharacterFormId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.CharacterFormId);
		return Self;
	}

	/// <summary>
	/// BodySize and BustSize each have their own setters, and neither write affects the other.
	/// </summary>
	public static global::Model.User.PlayerModel SetBodySize (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.BodySize = Value;
		return Self;
	}

	/// <summary>
	/// Empty Value leaves BodySize alone. Any present value, including negative ones, is stored.
	/// </summary>
	public static global::Model.User.PlayerModel OptionallySetBodySize (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.BodySize = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetBodySize (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.BodySize;
	}

	public static global::Model.User.PlayerModel GetBodySize (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.BodySize);
		return Self;
	}

	/// <summary>
	/// Writes BustSize as given, with no clamping to a range.
	/// </summary>
	public static global::Model.User.PlayerModel SetBustSize (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.BustSize = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetBustSize (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.BustSize = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetBustSize (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.BustSize;
	}

	public static global::Model.User.PlayerModel GetBustSize (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.BustSize);
		return Self;
	}

	/// <summary>
	/// Colour fields are plain longs here. The setter stores the number without interpreting it.
	/// </summary>
	public static global::Model.User.PlayerModel SetHairColor (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.HairColor = Value;
		return Self;
	}

	/// <summary>
	/// Optional HairColor write, so a partial appearance update can supply just the colours that
	/// changed.
	/// </summary>
	public static global::Model.User.PlayerModel OptionallySetHairColor (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.HairColor = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetHairColor (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.HairColor;
	}

	public static global::Model.User.PlayerModel GetHairColor (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.HairColor);
		return Self;
	}

	/// <summary>
	/// Writes SkinColor and returns the same PlayerModel.
	/// </summary>
	public static global::Model.User.PlayerModel SetSkinColor (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.SkinColor = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetSkinColor (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.SkinColor = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetSkinColor (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.SkinColor;
	}

	public static global::Model.User.PlayerModel GetSkinColor (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.SkinColor);
		return Self;
	}

	/// <summary>
	/// Writes EyeColor, independent of the other colour fields.
	/// </summary>
	public static global::Model.User.PlayerModel SetEyeColor (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.EyeColor = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetEyeColor (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.EyeColor = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetEyeColor (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.EyeColor;
	}

	public static global::Model.User.PlayerModel GetEyeColor (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.EyeColor);
		return Self;
	}

	/// <summary>
	/// Writes PatternColor. PatternTextureId is a separate field with its own setter.
	/// </summary>
	public static global::Model.User.PlayerModel SetPatternColor (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.PatternColor = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetPatternColor (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.PatternColor = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetPatternColor (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.PatternColor;
	}

	public static global::Model.User.PlayerModel GetPatternColor (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.PatternColor);
		return Self;
	}

	/// <summary>
	/// Writes HairModelId as given.
	/// </summary>
	public static global::Model.User.PlayerModel SetHairModelId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.HairModelId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetHairModelId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.HairModelId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetHairModelId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.HairModelId;
	}

	public static global::Model.User.PlayerModel GetHairModelId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.HairModelId);
		return Self;
	}

	/// <summary>
	/// Writes FaceModelId and returns the instance.
	/// </summary>
	public static global::Model.User.PlayerModel SetFaceModelId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.FaceModelId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetFaceModelId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.FaceModelId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetFaceModelId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.FaceModelId;
	}

	public static global::Model.User.PlayerModel GetFaceModelId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.FaceModelId);
		return Self;
	}

	/// <summary>
	/// Writes PatternTextureId as given, with no lookup.
	/// </summary>
	public static global::Model.User.PlayerModel SetPatternTextureId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.PatternTextureId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetPatternTextureId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.PatternTextureId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetPatternTextureId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.PatternTextureId;
	}

	public static global::Model.User.PlayerModel GetPatternTextureId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.PatternTextureId);
		return Self;
	}

	/// <summary>
	/// Equipment ids start here: each slot field is written independently, so changing one slot
	/// leaves the others as they were.
	/// </summary>
	public static global::Model.User.PlayerModel SetWeaponId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.WeaponId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetWeaponId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		// An empty Value keeps the current WeaponId, while a present 0 overwrites it.
		if (Value.HasValue) Self.WeaponId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetWeaponId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.WeaponId;
	}

	public static global::Model.User.PlayerModel GetWeaponId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.WeaponId);
		return Self;
	}

	/// <summary>
	/// Writes TopArmorId for its slot only.
	/// </summary>
	public static global::Model.User.PlayerModel SetTopArmorId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.TopArmorId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetTopArmorId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.TopArmorId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetTopArmorId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.TopArmorId;
	}

	public static global::Model.User.PlayerModel GetTopArmorId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.TopArmorId);
		return Self;
	}

	/// <summary>
	/// Writes BottomArmorId for its slot only.
	/// </summary>
	public static global::Model.User.PlayerModel SetBottomArmorId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.BottomArmorId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetBottomArmorId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.BottomArmorId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetBottomArmorId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.BottomArmorId;
	}

	public static global::Model.User.PlayerModel GetBottomArmorId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.BottomArmorId);
		return Self;
	}
	
	/// <summary>
	/// Writes HeadArmorId for its slot only.
	/// </summary>
	public static global::Model.User.PlayerModel SetHeadArmorId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.HeadArmorId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetHeadArmorId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.HeadArmorId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetHeadArmorId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.HeadArmorId;
	}

	public static global::Model.User.PlayerModel GetHeadArmorId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.HeadArmorId);
		return Self;
	}

	/// <summary>
	/// Writes BackArmorId for its slot only.
	/// </summary>
	public static global::Model.User.PlayerModel SetBackArmorId (this global::Model.User.PlayerModel Self, long Value)
	{
		if ( Self == null ) return null;
		Self.BackArmorId = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetBackArmorId (this global::Model.User.PlayerModel Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.BackArmorId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetBackArmorId (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.BackArmorId;
	}

	public static global::Model.User.PlayerModel GetBackArmorId (this global::Model.User.PlayerModel Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.BackArmorId);
		return Self;
	}

	/// <summary>
	/// String setter: null is accepted and stored as DisplayPattern, unlike the optional form
	/// below.
	/// </summary>
	public static global::Model.User.PlayerModel SetDisplayPattern (this global::Model.User.PlayerModel Self, string Value)
	{
		if ( Self == null ) return null;
		Self.DisplayPattern = Value;
		return Self;
	}

	public static global::Model.User.PlayerModel OptionallySetDisplayPattern (this global::Model.User.PlayerModel Self, string Value)
	{
		if ( Self == null ) return null;
		// For strings, the test is a null check instead of HasValue, so any non-null string
		// replaces DisplayPattern and only null leaves it unchanged.
		if (Value != null) Self.DisplayPattern = Value;
		return Self;
	}

	/// <summary>
	/// Yields DisplayPattern per element, and the yielded strings may themselves be null.
	/// </summary>
	public static IEnumerable<string> GetDisplayPattern (this IEnumerable<global::Model.User.PlayerModel> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.PlayerModel e in Self ) yield return e.DisplayPattern;
	}

	/// <summary>
	/// The callback may receive null when DisplayPattern is unset. Callers handle that inside
	/// OnGot.
	/// </summary>
	public static global::Model.User.PlayerModel GetDisplayPattern (this global::Model.User.PlayerModel Self, Action<string> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.DisplayPattern);
		return Self;
	}

	#endregion
	#region Player

	//========================================================================================
	//					Character Creation 시 입력받아서 구성되는 정보
	//========================================================================================
	public static global::Model.User.Player SetGender (this global::Model.User.Player Self, long Value)
	{
		if ( Self == null ) return null;
		// Gender is stored as a raw long with no validation.
		Self.Gender = Value;
		return Self;
	}

	/// <summary>
	/// Optional Gender write, for building a Player from inputs that may leave some choices unset.
	/// </summary>
	public static global::Model.User.Player OptionallySetGender (this global::Model.User.Player Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.Gender = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetGender (this IEnumerable<global::Model.User.Player> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.Player e in Self ) yield return e.Gender;
	}

	public static global::Model.User.Player GetGender (this global::Model.User.Player Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.Gender);
		return Self;
	}

	public static global::Model.User.Player SetFaceId (this global::Model.User.Player Self, long Value)
	{
		if ( Self == null ) return null;
		Self.FaceId = Value;
		return Self;
	}

	/// <summary>
	/// Empty Value keeps FaceId, and a present value replaces it.
	/// </summary>
	public static global::Model.User.Player OptionallySetFaceId (this global::Model.User.Player Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.FaceId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetFaceId (this IEnumerable<global::Model.User.Player> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.Player e in Self ) yield return e.FaceId;
	}

	public static global::Model.User.Player GetFaceId (this global::Model.User.Player Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.FaceId);
		return Self;
	}

	/// <summary>
	/// Writes HairId. HairColorId is a separate field set by its own methods.
	/// </summary>
	public static global::Model.User.Player SetHairId (this global::Model.User.Player Self, long Value)
	{
		if ( Self == null ) return null;
		Self.HairId = Value;
		return Self;
	}

	public static global::Model.User.Player OptionallySetHairId (this global::Model.User.Player Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.HairId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetHairId (this IEnumerable<global::Model.User.Player> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.Player e in Self ) yield return e.HairId;
	}

	public static global::Model.User.Player GetHairId (this global::Model.User.Player Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.HairId);
		return Self;
	}

	public static global::Model.User.Player SetHairColorId (this global::Model.User.Player Self, long Value)
	{
		if ( Self == null ) return null;
		Self.HairColorId = Value;
		return Self;
	}

	/// <summary>
	/// Optional HairColorId write, keyed only on HasValue.
	/// </summary>
	public static global::Model.User.Player OptionallySetHairColorId (this global::Model.User.Player Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.HairColorId = Value.Value;
		return Self;
	}

	public static IEnumerable<long> GetHairColorId (this IEnumerable<global::Model.User.Player> Self)
	{
		if ( Self == null ) yield break;
		foreach ( global::Model.User.Player e in Self ) yield return e.HairColorId;
	}

	public static global::Model.User.Player GetHairColorId (this global::Model.User.Player Self, Action<long> OnGot)
	{
		if ( ( Self == null ) || ( OnGot == null ) ) return Self;
		OnGot(Self.HairColorId);
		return Self;
	}
	
	/// <summary>
	/// Writes EyeColorId and returns the Player, or null when Self is null.
	/// </summary>
	public static global::Model.User.Player SetEyeColorId (this global::Model.User.Player Self, long Value)
	{
		if ( Self == null ) return null;
		Self.EyeColorId = Value;
		return Self;
	}

	/// <summary>
	/// Last optional setter: when Value has a value, EyeColorId takes it, and otherwise the Player
	/// comes back unchanged.
	/// </summary>
	public static global::Model.User.Player OptionallySetEyeColorId (this global::Model.User.Player Self, Nullable<long> Value)
	{
		if ( Self == null ) return null;
		if (Value.HasValue) Self.EyeColorId = Value.Value;
		return Self;
	}

	#endregion
}
