/*
 * Provides chainable accessors for the fields of several user model types: VIP rank and
 * experience, premium membership id and expiry, arena scores, chat stamp ids and list, chat
 * messages and icons, plus the schema lists of model objects. A field gets up to four static
 * extension methods. A setter assigns the value and returns the same object so calls can chain. An
 * optional setter skips null input. A lazy projection reads the field across a sequence, and a
 * callback getter hands the current value to a delegate and returns the object. Nothing is stored
 * here, and every method checks for a null receiver instead of throwing, so a chain started on
 * null stays null to its end without any validation or conversion.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityLibs;
using UnityEngine;
using User = Model.User;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
	/// <summary>
	/// Lazily yields each model's Schemas list. Because this is an iterator, nothing runs, not even
	/// the null check, until the result is enumerated. A null sequence then yields nothing, while a
	/// null element inside a non-null sequence throws NullReferenceException when the loop reaches
	/// it.
	/// </summary>
	public static IEnumerable<List<Schema>> GetSchemas(this IEnumerable<Model.ModelBase> Self)
    {
        if( Self == null ) yield break;
        // Values are read at enumeration time, not when the method is called, so enumerating the
        // same result again after a model changes returns the newer Schemas.
        foreach(Model.ModelBase e in Self) yield return e.Schemas;
    }

    /// <summary>
    /// Callback form of the schema read. It passes Self.Schemas to OnGot synchronously, before
    /// returning, and hands Self back so the call can sit in the middle of a chain. A null Self
    /// returns null without calling OnGot. A null OnGot skips the call but still returns Self.
    /// </summary>
    public static Model.ModelBase GetSchemas(this Model.ModelBase Self, Action<List<Schema>> OnGot)
    {
        if( Self == null ) return Self;
        if( OnGot != null ) OnGot(Self.Schemas);
        return Self;
    }

    /// <summary>
    /// Assigns Rank and returns the same Vip. For example, vip.SetRank(3).SetExp(1200) sets both
    /// fields on one object. Any Int64 is accepted, including zero and negatives, since no range
    /// check is made.
    /// </summary>
    public static User.Vip SetRank(this User.Vip Self, Int64 Value)
    {
        // Returning null here instead of throwing lets a chain started on a null Vip pass through
        // every later Set call, each of which also returns null.
        if( null == Self ) return null;
        Self.Rank = Value;
        return Self;
    }
    
    /// <summary>
    /// The nullable parameter means "leave unchanged" when null. Example: with Rank 5,
    /// OptionallySetRank(null) keeps 5 and OptionallySetRank(8) makes it 8. This lets a partial
    /// update copy only the values that are present.
    /// </summary>
    public static User.Vip OptionallySetRank(this User.Vip Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Rank = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// This overload is picked when the receiver is a sequence rather than a single Vip, for
    /// example a List of Vip. Two entries with Rank 1 and 4 yield 1 then 4, in the sequence's own
    /// order.
    /// </summary>
    public static IEnumerable<Int64> GetRank(this IEnumerable<User.Vip> Self)
    {
        if( Self == null ) yield break;
        foreach(User.Vip e in Self) yield return e.Rank;
    }
    
    /// <summary>
    /// The value goes to a callback instead of being returned, so the read fits inside a chain. The
    /// combined null test means neither a null Self nor a null OnGot throws; Self is returned as
    /// given in both cases.
    /// </summary>
    public static User.Vip GetRank(this User.Vip Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Rank );
        return Self;
    }
    /// <summary>
    /// A plain assignment: Exp is not compared with Rank or used to recompute it, so setting Exp
    /// leaves Rank as it was.
    /// </summary>
    public static User.Vip SetExp(this User.Vip Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.Exp = Value;
        return Self;
    }
    
    /// <summary>
    /// Example: with Exp 10, OptionallySetExp(25) stores 25 and OptionallySetExp(null) keeps 10.
    /// </summary>
    public static User.Vip OptionallySetExp(this User.Vip Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Exp = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// Each enumeration runs the loop again over the current source, so a sequence that changes
    /// between enumerations gives different results.
    /// </summary>
    public static IEnumerable<Int64> GetExp(this IEnumerable<User.Vip> Self)
    {
        if( Self == null ) yield break;
        foreach(User.Vip e in Self) yield return e.Exp;
    }
    
    /// <summary>
    /// OnGot runs at most once, with the Exp value held at the moment of the call.
    /// </summary>
    public static User.Vip GetExp(this User.Vip Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Exp );
        return Self;
    }
    /// <summary>
    /// Any Int64 is stored as given, zero included; this code attaches no meaning to particular
    /// ids.
    /// </summary>
    public static User.PremiumMember SetPremiumMemberId(this User.PremiumMember Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.PremiumMemberId = Value;
        return Self;
    }
    
    /// <summary>
    /// A null Value skips the write, so an earlier PremiumMemberId survives partial updates.
    /// </summary>
    public static User.PremiumMember OptionallySetPremiumMemberId(this User.PremiumMember Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.PremiumMemberId = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// Yields one id per member in source order; duplicates are kept, not filtered.
    /// </summary>
    public static IEnumerable<Int64> GetPremiumMemberId(this IEnumerable<User.PremiumMember> Self)
    {
        if( Self == null ) yield break;
        foreach(User.PremiumMember e in Self) yield return e.PremiumMemberId;
    }
    
    public static User.PremiumMember GetPremiumMemberId(this User.PremiumMember Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.PremiumMemberId );
        return Self;
    }
    /// <summary>
    /// ExpireDate is a string stored verbatim, with no parsing or format check. Passing null here
    /// clears it, which the optional setter below cannot do.
    /// </summary>
    public static User.PremiumMember SetExpireDate(this User.PremiumMember Self, string Value)
    {
        if( null == Self ) return null;
        Self.ExpireDate = Value;
        return Self;
    }
    
    /// <summary>
    /// For string fields null is the "skip" signal, so this method can never clear ExpireDate. An
    /// empty string is not null and is stored.
    /// </summary>
    public static User.PremiumMember OptionallySetExpireDate(this User.PremiumMember Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ExpireDate = Value;
        return Self;
    }
    
    /// <summary>
    /// Yields whatever each member holds, null included, so consumers must handle null strings.
    /// </summary>
    public static IEnumerable<string> GetExpireDate(this IEnumerable<User.PremiumMember> Self)
    {
        if( Self == null ) yield break;
        foreach(User.PremiumMember e in Self) yield return e.ExpireDate;
    }
    
    /// <summary>
    /// The callback receives the raw string; any date interpretation is left to the caller.
    /// </summary>
    public static User.PremiumMember GetExpireDate(this User.PremiumMember Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ExpireDate );
        return Self;
    }
    /// <summary>
    /// ArenaScore fields are set independently. For example,
    /// score.SetArenaPoint(1500).SetWinCount(12).SetLoseCount(3) writes three fields, and no
    /// derived value is updated.
    /// </summary>
    public static User.ArenaScore SetArenaPoint(this User.ArenaScore Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ArenaPoint = Value;
        return Self;
    }
    
    /// <summary>
    /// Example: with ArenaPoint 1500, OptionallySetArenaPoint(null) keeps 1500 and
    /// OptionallySetArenaPoint(1620) stores 1620.
    /// </summary>
    public static User.ArenaScore OptionallySetArenaPoint(this User.ArenaScore Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ArenaPoint = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// Scores with ArenaPoint 100 and 250 yield 100 then 250; a caller summing them gets 350.
    /// </summary>
    public static IEnumerable<Int64> GetArenaPoint(this IEnumerable<User.ArenaScore> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ArenaScore e in Self) yield return e.ArenaPoint;
    }
    
    public static User.ArenaScore GetArenaPoint(this User.ArenaScore Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ArenaPoint );
        return Self;
    }
    /// <summary>
    /// ArenaRankId is not derived from ArenaPoint here, so changing points leaves the rank id
    /// untouched unless it is set too.
    /// </summary>
    public static User.ArenaScore SetArenaRankId(this User.ArenaScore Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ArenaRankId = Value;
        return Self;
    }
    
    public static User.ArenaScore OptionallySetArenaRankId(this User.ArenaScore Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ArenaRankId = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// Laziness applies here as in the other projections: the null check and the reads happen only
    /// when iterated.
    /// </summary>
    public static IEnumerable<Int64> GetArenaRankId(this IEnumerable<User.ArenaScore> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ArenaScore e in Self) yield return e.ArenaRankId;
    }
    
    public static User.ArenaScore GetArenaRankId(this User.ArenaScore Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ArenaRankId );
        return Self;
    }
    /// <summary>
    /// WinCount and LoseCount are separate counters; no total or ratio is kept in step by these
    /// methods.
    /// </summary>
    public static User.ArenaScore SetWinCount(this User.ArenaScore Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.WinCount = Value;
        return Self;
    }
    
    public static User.ArenaScore OptionallySetWinCount(this User.ArenaScore Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.WinCount = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetWinCount(this IEnumerable<User.ArenaScore> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ArenaScore e in Self) yield return e.WinCount;
    }
    
    public static User.ArenaScore GetWinCount(this User.ArenaScore Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.WinCount );
        return Self;
    }
    /// <summary>
    /// The loss count is overwritten, not incremented. To add one, read it with GetLoseCount first
    /// and set the new value.
    /// </summary>
    public static User.ArenaScore SetLoseCount(this User.ArenaScore Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.LoseCount = Value;
        return Self;
    }
    
    /// <summary>
    /// A null Value leaves LoseCount as it was.
    /// </summary>
    public static User.ArenaScore OptionallySetLoseCount(this User.ArenaScore Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.LoseCount = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetLoseCount(this IEnumerable<User.ArenaScore> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ArenaScore e in Self) yield return e.LoseCount;
    }
    
    public static User.ArenaScore GetLoseCount(this User.ArenaScore Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.LoseCount );
        return Self;
    }
    /// <summary>
    /// StampList is a string stored verbatim. This code does not keep it consistent with
    /// ChatStampId1 through ChatStampId9.
    /// </summary>
    public static User.ChatStamp SetStampList(this User.ChatStamp Self, string Value)
    {
        if( null == Self ) return null;
        Self.StampList = Value;
        return Self;
    }
    
    /// <summary>
    /// Null skips the write, so an optional update cannot empty StampList; use SetStampList(null)
    /// for that.
    /// </summary>
    public static User.ChatStamp OptionallySetStampList(this User.ChatStamp Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.StampList = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetStampList(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.StampList;
    }
    
    public static User.ChatStamp GetStampList(this User.ChatStamp Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.StampList );
        return Self;
    }
    /// <summary>
    /// The stamp ids sit in nine separately named slots, each with its own methods. There is no
    /// indexed form, so choosing a slot at runtime needs a branch in the caller.
    /// </summary>
    public static User.ChatStamp SetChatStampId1(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId1 = Value;
        return Self;
    }
    
    /// <summary>
    /// Example: with ChatStampId1 at 40, OptionallySetChatStampId1(null) keeps 40 and
    /// OptionallySetChatStampId1(41) stores 41.
    /// </summary>
    public static User.ChatStamp OptionallySetChatStampId1(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId1 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId1(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId1;
    }
    
    public static User.ChatStamp GetChatStampId1(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId1 );
        return Self;
    }
    public static User.ChatStamp SetChatStampId2(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId2 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId2(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId2 = Value.Value;
        return Self;
    }
    
    /// <summary>
    /// Yields slot 2 of each stamp record in order; slots are not merged across records.
    /// </summary>
    public static IEnumerable<Int64> GetChatStampId2(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId2;
    }
    
    public static User.ChatStamp GetChatStampId2(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId2 );
        return Self;
    }
    public static User.ChatStamp SetChatStampId3(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId3 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId3(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId3 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId3(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId3;
    }
    
    public static User.ChatStamp GetChatStampId3(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId3 );
        return Self;
    }
    /// <summary>
    /// Writing slot 4 does not shift or clear the other slots.
    /// </summary>
    public static User.ChatStamp SetChatStampId4(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId4 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId4(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId4 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId4(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId4;
    }
    
    public static User.ChatStamp GetChatStampId4(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId4 );
        return Self;
    }
    public static User.ChatStamp SetChatStampId5(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId5 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId5(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId5 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId5(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId5;
    }
    
    public static User.ChatStamp GetChatStampId5(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId5 );
        return Self;
    }
    /// <summary>
    /// Same chaining rule: returns the same ChatStamp, or null when called on null.
    /// </summary>
    public static User.ChatStamp SetChatStampId6(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId6 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId6(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId6 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId6(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId6;
    }
    
    public static User.ChatStamp GetChatStampId6(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId6 );
        return Self;
    }
    public static User.ChatStamp SetChatStampId7(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId7 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId7(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId7 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId7(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId7;
    }
    
    public static User.ChatStamp GetChatStampId7(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId7 );
        return Self;
    }
    /// <summary>
    /// Any Int64 is accepted for slot 8; no check ties it to StampList.
    /// </summary>
    public static User.ChatStamp SetChatStampId8(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId8 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId8(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId8 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId8(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId8;
    }
    
    public static User.ChatStamp GetChatStampId8(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId8 );
        return Self;
    }
    public static User.ChatStamp SetChatStampId9(this User.ChatStamp Self, Int64 Value)
    {
        if( null == Self ) return null;
        Self.ChatStampId9 = Value;
        return Self;
    }
    
    public static User.ChatStamp OptionallySetChatStampId9(this User.ChatStamp Self, Int64? Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.ChatStampId9 = Value.Value;
        return Self;
    }
    
    public static IEnumerable<Int64> GetChatStampId9(this IEnumerable<User.ChatStamp> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatStamp e in Self) yield return e.ChatStampId9;
    }
    
    /// <summary>
    /// The callback receives slot 9's current value, and the object is returned for further calls.
    /// </summary>
    public static User.ChatStamp GetChatStampId9(this User.ChatStamp Self, Action<Int64> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.ChatStampId9 );
        return Self;
    }
    /// <summary>
    /// Message slots 1 to 10 are independent strings. SetMessage1(null) clears the slot, while
    /// OptionallySetMessage1(null) leaves it as it was.
    /// </summary>
    public static User.ChatMessage SetMessage1(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message1 = Value;
        return Self;
    }
    
    /// <summary>
    /// Example: with Message1 "a", OptionallySetMessage1(null) keeps "a", and
    /// OptionallySetMessage1("") stores the empty string, since empty is not null.
    /// </summary>
    public static User.ChatMessage OptionallySetMessage1(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message1 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage1(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message1;
    }
    
    public static User.ChatMessage GetMessage1(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message1 );
        return Self;
    }
    public static User.ChatMessage SetMessage2(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message2 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage2(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message2 = Value;
        return Self;
    }
    
    /// <summary>
    /// Yields Message2 of each message in order, nulls included.
    /// </summary>
    public static IEnumerable<string> GetMessage2(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message2;
    }
    
    public static User.ChatMessage GetMessage2(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message2 );
        return Self;
    }
    public static User.ChatMessage SetMessage3(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message3 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage3(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message3 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage3(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message3;
    }
    
    public static User.ChatMessage GetMessage3(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message3 );
        return Self;
    }
    public static User.ChatMessage SetMessage4(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message4 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage4(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message4 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage4(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message4;
    }
    
    public static User.ChatMessage GetMessage4(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message4 );
        return Self;
    }
    public static User.ChatMessage SetMessage5(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message5 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage5(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message5 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage5(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message5;
    }
    
    public static User.ChatMessage GetMessage5(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message5 );
        return Self;
    }
    /// <summary>
    /// Writing one slot leaves the other nine message slots unchanged.
    /// </summary>
    public static User.ChatMessage SetMessage6(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message6 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage6(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message6 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage6(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message6;
    }
    
    public static User.ChatMessage GetMessage6(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message6 );
        return Self;
    }
    public static User.ChatMessage SetMessage7(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message7 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage7(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message7 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage7(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message7;
    }
    
    public static User.ChatMessage GetMessage7(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message7 );
        return Self;
    }
    public static User.ChatMessage SetMessage8(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message8 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage8(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message8 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage8(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message8;
    }
    
    public static User.ChatMessage GetMessage8(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message8 );
        return Self;
    }
    public static User.ChatMessage SetMessage9(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message9 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage9(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message9 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage9(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message9;
    }
    
    public static User.ChatMessage GetMessage9(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message9 );
        return Self;
    }
    /// <summary>
    /// Message10 is the last numbered message slot; it follows the same null rules as the others.
    /// </summary>
    public static User.ChatMessage SetMessage10(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Message10 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetMessage10(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Message10 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetMessage10(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Message10;
    }
    
    /// <summary>
    /// OnGot runs once at most and may receive null if Message10 holds none.
    /// </summary>
    public static User.ChatMessage GetMessage10(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Message10 );
        return Self;
    }
    /// <summary>
    /// Icon slots are strings stored verbatim, with no lookup or validation of what they name.
    /// </summary>
    public static User.ChatMessage SetIcon1(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Icon1 = Value;
        return Self;
    }
    
    public static User.ChatMessage OptionallySetIcon1(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Icon1 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetIcon1(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Icon1;
    }
    
    public static User.ChatMessage GetIcon1(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Icon1 );
        return Self;
    }
    public static User.ChatMessage SetIcon2(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Icon2 = Value;
        return Self;
    }
    
    /// <summary>
    /// Null skips the write, so optional updates can only replace Icon2, never clear it.
    /// </summary>
    public static User.ChatMessage OptionallySetIcon2(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        if( Value != null ) Self.Icon2 = Value;
        return Self;
    }
    
    public static IEnumerable<string> GetIcon2(this IEnumerable<User.ChatMessage> Self)
    {
        if( Self == null ) yield break;
        foreach(User.ChatMessage e in Self) yield return e.Icon2;
    }
    
    public static User.ChatMessage GetIcon2(this User.ChatMessage Self, Action<string> OnGot)
    {
        if( Self == null || OnGot == null ) return Self;
        OnGot( Self.Icon2 );
        return Self;
    }
    /// <summary>
    /// Returns the same message so icon writes can chain, for example
    /// msg.SetIcon1(a).SetIcon2(b).SetIcon3(c), and a null msg stays null throughout.
    /// </summary>
    public static User.ChatMessage SetIcon3(this User.ChatMessage Self, string Value)
    {
        if( null == Self ) return null;
        Self.Icon3 = Value;
        return Self;
    }
}
