/*
 * Extension methods for reading and writing the fields of CharacterForm, Character, DrainTree and
 * Equipment objects, which are reached through the static import of Model.User. Most fields get a
 * Set that always assigns, an OptionallySet that assigns only when the value is non-null, a
 * sequence getter that lazily pulls the field from each element, and a callback getter that hands
 * the field to an Action. Setters and callback getters return the receiver so calls can be
 * chained, and a null receiver makes each of them return null instead of throwing. No state is
 * kept between calls; each method touches only the object or sequence passed to it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using static Model.User;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
    /// <summary>
    /// Assigns Hp only when Value has a number, so a possibly absent update can be passed straight
    /// through. Example: with Hp at 30, OptionallySetHp(null) keeps 30 and OptionallySetHp(45)
    /// makes it 45; both calls return the same instance.
    /// </summary>
    public static CharacterForm OptionallySetHp(this CharacterForm Self, long? Value)
    {
        // A null form returns null rather than throwing, so a chain such as
        // form.OptionallySetHp(x).SetAtk(y) still runs to the end when form is null and simply
        // ends as null.
        if (Self == null)
            return null;

        // The null test is the only filter: zero and negative numbers are real values here and are
        // written like any other.
        if (Value != null)
            Self.Hp = Value.Value;
            
        return Self;
    }
    /// <summary>
    /// Pulls Hp out of every form as a lazy iterator. Nothing runs, not even the null check below,
    /// until the caller starts enumerating, and each Hp is read at the moment it is yielded.
    /// </summary>
    public static IEnumerable<long> GetHp(this IEnumerable<CharacterForm> Self)
    {
        // A null sequence gives an empty sequence instead of an exception, so callers can
        // enumerate the result without checking it first.
        if (Self == null)
            yield break;
            
        // Each element is dereferenced as it is reached, so every entry must be a non-null form.
        // Because reading is deferred, forms a (Hp 10) and b (Hp 20) yield 10, 20, but calling
        // a.OptionallySetHp(5) before enumerating yields 5, 20.
        foreach (var e in Self)
            yield return e.Hp;
    }
    /// <summary>
    /// Hands the current Hp to OnGot and returns the same form, so a value can be observed partway
    /// through a chain without breaking it. The overload is chosen over the sequence GetHp by the
    /// receiver type and the extra argument.
    /// </summary>
    public static CharacterForm GetHp(this CharacterForm Self, Action<long> OnGot)
    {
        // A null form or a null callback skips the call and returns Self as it is. A null form
        // therefore still gives null, and a null callback makes the method a no-op.
        if (Self == null || OnGot == null)
            return Self;

        // OnGot receives a copy of the long. Changing the parameter inside the callback leaves Hp
        // as it was; to change Hp, chain a setter afterwards.
        OnGot(Self.Hp);
                
        return Self;
    }
    /// <summary>
    /// Unlike the Optionally variant, this always overwrites Atk, with zero or negative numbers
    /// too; this method enforces no range.
    /// </summary>
    public static CharacterForm SetAtk(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Atk = Value;
        // Returning the receiver is what makes chaining work: form.SetAtk(5).SetDef(3) applies
        // both assignments to one object in the written order.
        return Self;
    }
    /// <summary>
    /// Example chain: form.SetAtk(5).OptionallySetAtk(null).GetAtk(v =&gt; seen = v) leaves Atk at
    /// 5 and sets seen to 5, because the null skips the second assignment.
    /// </summary>
    public static CharacterForm OptionallySetAtk(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Atk = Value.Value;
            
        return Self;
    }
    /// <summary>
    /// Works like the other sequence getters: it is deferred, a null source gives an empty result,
    /// and it yields one Atk per element in source order.
    /// </summary>
    public static IEnumerable<long> GetAtk(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Atk;
    }
    /// <summary>
    /// The callback runs at most once and synchronously, before the form is returned, so any value
    /// it captures is ready for the next link in the chain.
    /// </summary>
    public static CharacterForm GetAtk(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Atk);
                
        return Self;
    }
    /// <summary>
    /// Def is written independently of Atk and Mdef; this setter neither reads nor adjusts the
    /// other stats.
    /// </summary>
    public static CharacterForm SetDef(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Def = Value;
        return Self;
    }
    /// <summary>
    /// Passing null leaves Def untouched. Clearing it to a default needs an explicit SetDef call
    /// with that number.
    /// </summary>
    public static CharacterForm OptionallySetDef(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Def = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetDef(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Def;
    }
    public static CharacterForm GetDef(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Def);
                
        return Self;
    }
    /// <summary>
    /// Overwrites Mdef without any check on the value; a null form is returned as null.
    /// </summary>
    public static CharacterForm SetMdef(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Mdef = Value;
        return Self;
    }
    public static CharacterForm OptionallySetMdef(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Mdef = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetMdef(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Mdef;
    }
    public static CharacterForm GetMdef(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Mdef);
                
        return Self;
    }
    /// <summary>
    /// Speed is stored as given; the same setter applied to DrainTree is a separate overload
    /// selected by the receiver's static type.
    /// </summary>
    public static CharacterForm SetSpeed(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Speed = Value;
        return Self;
    }
    public static CharacterForm OptionallySetSpeed(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Speed = Value.Value;
            
        return Self;
    }
    /// <summary>
    /// The yielded sequence can be enumerated more than once; each pass rereads Speed, so it
    /// reflects any setter calls made in between.
    /// </summary>
    public static IEnumerable<long> GetSpeed(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Speed;
    }
    public static CharacterForm GetSpeed(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Speed);
                
        return Self;
    }
    /// <summary>
    /// Stores the weapon id as a plain long with no lookup or existence check; whatever number is
    /// passed is kept.
    /// </summary>
    public static CharacterForm SetWeaponId(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.WeaponId = Value;
        return Self;
    }
    /// <summary>
    /// A null Value keeps the current WeaponId, so a partial update can leave the weapon slot as it
    /// is while other fields change.
    /// </summary>
    public static CharacterForm OptionallySetWeaponId(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.WeaponId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetWeaponId(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.WeaponId;
    }
    public static CharacterForm GetWeaponId(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.WeaponId);
                
        return Self;
    }
    /// <summary>
    /// Each armor slot has its own field. Setting TopArmorId does not touch the bottom, head or
    /// back slots, and the reverse holds.
    /// </summary>
    public static CharacterForm SetTopArmorId(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.TopArmorId = Value;
        return Self;
    }
    public static CharacterForm OptionallySetTopArmorId(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.TopArmorId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetTopArmorId(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.TopArmorId;
    }
    public static CharacterForm GetTopArmorId(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.TopArmorId);
                
        return Self;
    }
    /// <summary>
    /// Same pattern as the top slot: unconditional write, null receiver returns null, receiver
    /// returned for chaining.
    /// </summary>
    public static CharacterForm SetBottomArmorId(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.BottomArmorId = Value;
        return Self;
    }
    public static CharacterForm OptionallySetBottomArmorId(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.BottomArmorId = Value.Value;
            
        return Self;
    }
    /// <summary>
    /// Yields one BottomArmorId per form in source order, so results can be matched to the input by
    /// position.
    /// </summary>
    public static IEnumerable<long> GetBottomArmorId(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.BottomArmorId;
    }
    public static CharacterForm GetBottomArmorId(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.BottomArmorId);
                
        return Self;
    }
    /// <summary>
    /// Writes HeadArmorId only; like the other slot setters it does not compare the id with any
    /// other slot.
    /// </summary>
    public static CharacterForm SetHeadArmorId(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.HeadArmorId = Value;
        return Self;
    }
    public static CharacterForm OptionallySetHeadArmorId(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.HeadArmorId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetHeadArmorId(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.HeadArmorId;
    }
    public static CharacterForm GetHeadArmorId(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.HeadArmorId);
                
        return Self;
    }
    /// <summary>
    /// Last of the four slot setters. A chain of all four fills every slot on one form in the
    /// written order.
    /// </summary>
    public static CharacterForm SetBackArmorId(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.BackArmorId = Value;
        return Self;
    }
    public static CharacterForm OptionallySetBackArmorId(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.BackArmorId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetBackArmorId(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.BackArmorId;
    }
    /// <summary>
    /// The callback sees BackArmorId as it is at call time, so setters placed earlier in the chain
    /// are already applied.
    /// </summary>
    public static CharacterForm GetBackArmorId(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.BackArmorId);
                
        return Self;
    }
    /// <summary>
    /// Accepts null and assigns it. Among these helpers, this is the only way to set DisplayPattern
    /// to null, because the Optionally variant treats null as "no change".
    /// </summary>
    public static CharacterForm SetDisplayPattern(this CharacterForm Self, string Value)
    {
        if (Self == null)
            return null;

        Self.DisplayPattern = Value;
        return Self;
    }
    /// <summary>
    /// Only a null reference counts as absent; any other string, whatever its contents, replaces
    /// the current DisplayPattern.
    /// </summary>
    public static CharacterForm OptionallySetDisplayPattern(this CharacterForm Self, string Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.DisplayPattern = Value;
            
        return Self;
    }
    /// <summary>
    /// Yields the string references as stored, so forms whose DisplayPattern is null produce null
    /// entries in the result.
    /// </summary>
    public static IEnumerable<string> GetDisplayPattern(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.DisplayPattern;
    }
    /// <summary>
    /// OnGot can receive null when DisplayPattern is unset, so the callback must handle a null
    /// string itself.
    /// </summary>
    public static CharacterForm GetDisplayPattern(this CharacterForm Self, Action<string> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.DisplayPattern);
                
        return Self;
    }
    /// <summary>
    /// KeepFlg is a long; this code accepts any long and does not limit it to particular values.
    /// </summary>
    public static CharacterForm SetKeepFlg(this CharacterForm Self, long Value)
    {
        if (Self == null)
            return null;

        Self.KeepFlg = Value;
        return Self;
    }
    /// <summary>
    /// A null Value leaves KeepFlg unchanged, so an update that omits it keeps whatever the form
    /// already held.
    /// </summary>
    public static CharacterForm OptionallySetKeepFlg(this CharacterForm Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.KeepFlg = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetKeepFlg(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.KeepFlg;
    }
    public static CharacterForm GetKeepFlg(this CharacterForm Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.KeepFlg);
                
        return Self;
    }
    /// <summary>
    /// InsertDate is kept as text, with no parsing or format check; the string passed is stored
    /// exactly as given.
    /// </summary>
    public static CharacterForm SetInsertDate(this CharacterForm Self, string Value)
    {
        if (Self == null)
            return null;

        Self.InsertDate = Value;
        return Self;
    }
    /// <summary>
    /// A null Value keeps the existing InsertDate. To store null, use SetInsertDate instead.
    /// </summary>
    public static CharacterForm OptionallySetInsertDate(this CharacterForm Self, string Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.InsertDate = Value;
            
        return Self;
    }
    public static IEnumerable<string> GetInsertDate(this IEnumerable<CharacterForm> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.InsertDate;
    }
    /// <summary>
    /// Passes the stored string reference to OnGot; the callback can receive null when InsertDate
    /// was never set.
    /// </summary>
    public static CharacterForm GetInsertDate(this CharacterForm Self, Action<string> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.InsertDate);
                
        return Self;
    }
    /// <summary>
    /// Character shares the SetId name with DrainTree and Equipment; the compiler picks the
    /// overload from the receiver's static type, so the same call text works on all three.
    /// </summary>
    public static Character SetId(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Id = Value;
        return Self;
    }
    public static Character OptionallySetId(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Id = Value.Value;
            
        return Self;
    }
    /// <summary>
    /// For a List&lt;Character&gt; or an array of Character, this overload binds, because its
    /// parameter type fits the collection while the single-object GetId does not.
    /// </summary>
    public static IEnumerable<long> GetId(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Id;
    }
    public static Character GetId(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Id);
                
        return Self;
    }
    /// <summary>
    /// CharacterId is a separate field from Id; each setter writes only its own field, so one
    /// cannot be set through the other.
    /// </summary>
    public static Character SetCharacterId(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.CharacterId = Value;
        return Self;
    }
    public static Character OptionallySetCharacterId(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.CharacterId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetCharacterId(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.CharacterId;
    }
    public static Character GetCharacterId(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.CharacterId);
                
        return Self;
    }
    /// <summary>
    /// FriendlyLevel is stored without comparing it to MaxFriendlyLevel. Example: with Max at 10,
    /// SetFriendlyLevel(12) stores 12.
    /// </summary>
    public static Character SetFriendlyLevel(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.FriendlyLevel = Value;
        return Self;
    }
    public static Character OptionallySetFriendlyLevel(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.FriendlyLevel = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetFriendlyLevel(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.FriendlyLevel;
    }
    public static Character GetFriendlyLevel(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.FriendlyLevel);
                
        return Self;
    }
    /// <summary>
    /// Changing MaxFriendlyLevel does not adjust the current FriendlyLevel; a maximum of 5 over a
    /// level of 8 leaves both as set.
    /// </summary>
    public static Character SetMaxFriendlyLevel(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.MaxFriendlyLevel = Value;
        return Self;
    }
    public static Character OptionallySetMaxFriendlyLevel(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.MaxFriendlyLevel = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetMaxFriendlyLevel(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.MaxFriendlyLevel;
    }
    public static Character GetMaxFriendlyLevel(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.MaxFriendlyLevel);
                
        return Self;
    }
    /// <summary>
    /// Writing FriendlyExp does not recompute FriendlyLevel or any other field; each setter assigns
    /// one field only.
    /// </summary>
    public static Character SetFriendlyExp(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.FriendlyExp = Value;
        return Self;
    }
    /// <summary>
    /// A null Value keeps the current experience, so an update carrying no experience figure leaves
    /// it as it is.
    /// </summary>
    public static Character OptionallySetFriendlyExp(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.FriendlyExp = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetFriendlyExp(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.FriendlyExp;
    }
    public static Character GetFriendlyExp(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.FriendlyExp);
                
        return Self;
    }
    /// <summary>
    /// UserFittingId is stored as a plain long with no lookup of any related record.
    /// </summary>
    public static Character SetUserFittingId(this Character Self, long Value)
    {
        if (Self == null)
            return null;

        Self.UserFittingId = Value;
        return Self;
    }
    public static Character OptionallySetUserFittingId(this Character Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.UserFittingId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetUserFittingId(this IEnumerable<Character> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.UserFittingId;
    }
    public static Character GetUserFittingId(this Character Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.UserFittingId);
                
        return Self;
    }
    /// <summary>
    /// DrainTree's helpers repeat the same four shapes per field; a null tree returns null from
    /// every setter, which keeps chains on missing trees from throwing.
    /// </summary>
    public static DrainTree SetId(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Id = Value;
        return Self;
    }
    public static DrainTree OptionallySetId(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Id = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetId(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Id;
    }
    public static DrainTree GetId(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Id);
                
        return Self;
    }
    /// <summary>
    /// DataDrainId is separate from DataDrainCharge; setting one leaves the other unchanged.
    /// </summary>
    public static DrainTree SetDataDrainId(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.DataDrainId = Value;
        return Self;
    }
    public static DrainTree OptionallySetDataDrainId(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.DataDrainId = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetDataDrainId(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.DataDrainId;
    }
    public static DrainTree GetDataDrainId(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.DataDrainId);
                
        return Self;
    }
    /// <summary>
    /// DrainPoint is written as given; this method has no bounds and no link to Level or
    /// BuildValue.
    /// </summary>
    public static DrainTree SetDrainPoint(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.DrainPoint = Value;
        return Self;
    }
    public static DrainTree OptionallySetDrainPoint(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.DrainPoint = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetDrainPoint(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.DrainPoint;
    }
    public static DrainTree GetDrainPoint(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.DrainPoint);
                
        return Self;
    }
    /// <summary>
    /// Level is assigned directly and nothing else is derived from it here; the stat fields below
    /// keep their values.
    /// </summary>
    public static DrainTree SetLevel(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Level = Value;
        return Self;
    }
    public static DrainTree OptionallySetLevel(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Level = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetLevel(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Level;
    }
    public static DrainTree GetLevel(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Level);
                
        return Self;
    }
    /// <summary>
    /// BuildValue is stored unconditionally, zero included.
    /// </summary>
    public static DrainTree SetBuildValue(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.BuildValue = Value;
        return Self;
    }
    public static DrainTree OptionallySetBuildValue(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.BuildValue = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetBuildValue(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.BuildValue;
    }
    public static DrainTree GetBuildValue(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.BuildValue);
                
        return Self;
    }
    /// <summary>
    /// Accepts null, like the other plain string setters, so this is how DrainTreeInfo can be set
    /// to null.
    /// </summary>
    public static DrainTree SetDrainTreeInfo(this DrainTree Self, string Value)
    {
        if (Self == null)
            return null;

        Self.DrainTreeInfo = Value;
        return Self;
    }
    /// <summary>
    /// Only a non-null string replaces DrainTreeInfo; null keeps the current text.
    /// </summary>
    public static DrainTree OptionallySetDrainTreeInfo(this DrainTree Self, string Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.DrainTreeInfo = Value;
            
        return Self;
    }
    public static IEnumerable<string> GetDrainTreeInfo(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.DrainTreeInfo;
    }
    public static DrainTree GetDrainTreeInfo(this DrainTree Self, Action<string> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.DrainTreeInfo);
                
        return Self;
    }
    /// <summary>
    /// Same names as the CharacterForm stat helpers, but separate overloads on DrainTree, so the
    /// compiler picks the one that matches the receiver's type.
    /// </summary>
    public static DrainTree SetHp(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Hp = Value;
        return Self;
    }
    public static DrainTree OptionallySetHp(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Hp = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetHp(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Hp;
    }
    public static DrainTree GetHp(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Hp);
                
        return Self;
    }
    public static DrainTree SetAtk(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Atk = Value;
        return Self;
    }
    /// <summary>
    /// On DrainTree, as on CharacterForm, a null Value skips the write and the receiver comes back
    /// unchanged.
    /// </summary>
    public static DrainTree OptionallySetAtk(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Atk = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetAtk(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Atk;
    }
    public static DrainTree GetAtk(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Atk);
                
        return Self;
    }
    public static DrainTree SetDef(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Def = Value;
        return Self;
    }
    public static DrainTree OptionallySetDef(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Def = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetDef(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Def;
    }
    public static DrainTree GetDef(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Def);
                
        return Self;
    }
    public static DrainTree SetMdef(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Mdef = Value;
        return Self;
    }
    public static DrainTree OptionallySetMdef(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Mdef = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetMdef(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Mdef;
    }
    public static DrainTree GetMdef(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Mdef);
                
        return Self;
    }
    /// <summary>
    /// Speed on a tree is independent of Speed on any form; these helpers touch only the receiver
    /// they are given.
    /// </summary>
    public static DrainTree SetSpeed(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Speed = Value;
        return Self;
    }
    public static DrainTree OptionallySetSpeed(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.Speed = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetSpeed(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.Speed;
    }
    public static DrainTree GetSpeed(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.Speed);
                
        return Self;
    }
    /// <summary>
    /// DataDrainCharge is stored as given; no other DrainTree field changes.
    /// </summary>
    public static DrainTree SetDataDrainCharge(this DrainTree Self, long Value)
    {
        if (Self == null)
            return null;

        Self.DataDrainCharge = Value;
        return Self;
    }
    public static DrainTree OptionallySetDataDrainCharge(this DrainTree Self, long? Value)
    {
        if (Self == null)
            return null;

        if (Value != null)
            Self.DataDrainCharge = Value.Value;
            
        return Self;
    }
    public static IEnumerable<long> GetDataDrainCharge(this IEnumerable<DrainTree> Self)
    {
        if (Self == null)
            yield break;
            
        foreach (var e in Self)
            yield return e.DataDrainCharge;
    }
    /// <summary>
    /// Reports DataDrainCharge through OnGot as a copied long; changing the argument does not write
    /// back to the tree.
    /// </summary>
    public static DrainTree GetDataDrainCharge(this DrainTree Self, Action<long> OnGot)
    {
        if (Self == null || OnGot == null)
            return Self;

        OnGot(Self.DataDrainCharge);
                
        return Self;
    }
    /// <summary>
    /// This is the only helper for Equipment here. It follows the same rule: a null receiver
    /// returns null, and otherwise Id is overwritten and the same instance is returned.
    /// </summary>
    public static Equipment SetId(this Equipment Self, long Value)
    {
        if (Self == null)
            return null;

        Self.Id = Value;
        return Self;
    }
}
