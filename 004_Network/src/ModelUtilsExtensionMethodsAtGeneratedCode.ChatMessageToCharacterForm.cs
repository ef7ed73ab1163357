/*
 * Fluent accessor extensions for several Model.User types: the icon strings of ChatMessage, Party
 * and its nested Character, Skill, and CharacterForm. Setters assign one member on the receiver
 * and return that same receiver, so calls can be chained. The OptionallySet variants assign only
 * when the argument is non-null. Sequence getters lazily project one member from every element of
 * an IEnumerable, and callback getters pass one value to an Action and then return the receiver.
 * Every method here accepts a null receiver without throwing, and the static class holds no state
 * of its own.
 */
using System;
using System.Collections.Generic;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
    /// <summary>
    /// Writes Icon3 only when Value is non-null, so a caller can forward an optional string and
    /// keep the existing icon when none is supplied. Example: with Icon3 holding "a",
    /// OptionallySetIcon3(null) leaves "a" and OptionallySetIcon3("b") stores "b". Both calls
    /// return the same message object.
    /// </summary>
    public static Model.User.ChatMessage OptionallySetIcon3(this Model.User.ChatMessage Self, String Value)
    {
        // A null message returns before Value is looked at. The null result then flows into any
        // following call in the chain, which also sees a null receiver and does nothing.
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon3 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon3
    }
    /// <summary>
    /// This is an iterator method, so nothing in its body runs until the result is enumerated, not
    /// even the null check on Self. Each Icon3 is read only when its element is reached, so changes
    /// made after this call but before enumeration show up in the output.
    /// </summary>
    public static IEnumerable<String> GetIcon3(this IEnumerable<Model.User.ChatMessage> Self)
    {
        // A null source gives an empty sequence rather than an exception. A null element inside a
        // non-null source is not skipped: reading e.Icon3 from it throws NullReferenceException at
        // the point where enumeration reaches it.
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon3;
        }
    }
    /// <summary>
    /// Hands Icon3 to a callback instead of returning it, so a value can be captured in the middle
    /// of a chain while the message itself keeps flowing. Example: in msg.GetIcon3(v =&gt; icon =
    /// v).SetIcon4(icon), the receiver expression runs first, so icon already holds Icon3 when
    /// SetIcon4 reads its argument.
    /// </summary>
    public static Model.User.ChatMessage GetIcon3(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        // A missing callback is ignored rather than raising an error, and the receiver is returned
        // unchanged even when it is null. OnGot therefore runs at most once, and only when there
        // is a real message.
        if (Self == null || OnGot == null) return Self;
        // The callback runs synchronously before this method returns. If it throws, the exception
        // propagates and no receiver is returned to the rest of the chain.
        OnGot(Self.Icon3);
        return Self;
    }
    /// <summary>
    /// Unlike OptionallySetIcon4, this method overwrites Icon4 even when Value is null. That makes
    /// it the way to clear the icon through the fluent calls.
    /// </summary>
    public static Model.User.ChatMessage SetIcon4(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon4 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon4
    }
    /// <summary>
    /// Choosing between SetIcon4 and this method decides what a null argument means. Here it means
    /// "leave Icon4 as it is"; in SetIcon4 it means "store null".
    /// </summary>
    public static Model.User.ChatMessage OptionallySetIcon4(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon4 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon4
    }
    /// <summary>
    /// Yields one entry per message, in source order, and null icons are included rather than
    /// filtered out. The result therefore has the same length as the source and can be lined up
    /// with it index by index.
    /// </summary>
    public static IEnumerable<String> GetIcon4(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon4;
        }
    }
    /// <summary>
    /// Returning Self instead of the icon lets a read of Icon4 sit between setters, for example
    /// msg.SetIcon4(x).GetIcon4(log).SetIcon5(y), which passes x to log.
    /// </summary>
    public static Model.User.ChatMessage GetIcon4(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon4);
        return Self;
    }
    /// <summary>
    /// The assignment goes to the object the caller passed in, because the null return shows
    /// ChatMessage is a reference type. Every other reference to the same message therefore sees
    /// the new Icon5.
    /// </summary>
    public static Model.User.ChatMessage SetIcon5(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon5 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon5
    }
    /// <summary>
    /// A non-null Value always replaces Icon5, even if it equals the current value. No comparison
    /// is made before the write.
    /// </summary>
    public static Model.User.ChatMessage OptionallySetIcon5(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon5 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon5
    }
    /// <summary>
    /// Because the projection is lazy, enumerating the result twice walks the source twice.
    /// Materialize it first, for example with ToList, if the source is expensive to walk or may
    /// change between passes.
    /// </summary>
    public static IEnumerable<String> GetIcon5(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon5;
        }
    }
    /// <summary>
    /// The value passed to OnGot is read once, at call time. A later change to Icon5 does not reach
    /// a callback that has already run.
    /// </summary>
    public static Model.User.ChatMessage GetIcon5(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon5);
        return Self;
    }
    /// <summary>
    /// The returned value is the receiver itself. Assigning the result to another variable creates
    /// a second reference to the same message, not a new message.
    /// </summary>
    public static Model.User.ChatMessage SetIcon6(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon6 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon6
    }
    public static Model.User.ChatMessage OptionallySetIcon6(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon6 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon6
    }
    /// <summary>
    /// Works alongside the single-message GetIcon6 overload below, and the receiver's static type
    /// picks between them. A List or array of ChatMessage binds here with no arguments, while a
    /// lone ChatMessage binds to the version that needs an Action.
    /// </summary>
    public static IEnumerable<String> GetIcon6(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon6;
        }
    }
    public static Model.User.ChatMessage GetIcon6(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon6);
        return Self;
    }
    /// <summary>
    /// Null handling is the same as in the other setters. Example: a null message passed through
    /// SetIcon7("x") returns null, and a following OptionallySetIcon8("y") also returns null
    /// without touching any object.
    /// </summary>
    public static Model.User.ChatMessage SetIcon7(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon7 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon7
    }
    public static Model.User.ChatMessage OptionallySetIcon7(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon7 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon7
    }
    /// <summary>
    /// Any exception thrown by the source's own enumerator appears while the result is being
    /// enumerated, not when GetIcon7 is called.
    /// </summary>
    public static IEnumerable<String> GetIcon7(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon7;
        }
    }
    public static Model.User.ChatMessage GetIcon7(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon7);
        return Self;
    }
    /// <summary>
    /// Nothing limits which strings are accepted. Value is stored exactly as given, with no
    /// trimming or validation.
    /// </summary>
    public static Model.User.ChatMessage SetIcon8(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon8 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon8
    }
    public static Model.User.ChatMessage OptionallySetIcon8(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon8 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon8
    }
    /// <summary>
    /// A null source and an empty source give the same empty result, so callers cannot use the
    /// output to tell the two cases apart.
    /// </summary>
    public static IEnumerable<String> GetIcon8(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon8;
        }
    }
    public static Model.User.ChatMessage GetIcon8(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon8);
        return Self;
    }
    public static Model.User.ChatMessage SetIcon9(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon9 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon9
    }
    /// <summary>
    /// Calling this several times in one chain is allowed, and the last non-null argument wins.
    /// Example: OptionallySetIcon9("p").OptionallySetIcon9(null).OptionallySetIcon9("q") leaves
    /// "q".
    /// </summary>
    public static Model.User.ChatMessage OptionallySetIcon9(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon9 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon9
    }
    public static IEnumerable<String> GetIcon9(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon9;
        }
    }
    /// <summary>
    /// The callback gets the Icon9 value, not the message. To act on the message itself, keep a
    /// reference to the value this method returns.
    /// </summary>
    public static Model.User.ChatMessage GetIcon9(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon9);
        return Self;
    }
    public static Model.User.ChatMessage SetIcon10(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        Self.Icon10 = Value;
        return Self;                                                                                    // from Model.User.ChatMessage.Icon10
    }
    /// <summary>
    /// Icon10 is the last icon handled by the methods shown here. Its four methods follow the same
    /// null rules as the icons above.
    /// </summary>
    public static Model.User.ChatMessage OptionallySetIcon10(this Model.User.ChatMessage Self, String Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Icon10 = Value;
        }
        return Self;                                                                                    // from Model.User.ChatMessage.Icon10
    }
    public static IEnumerable<String> GetIcon10(this IEnumerable<Model.User.ChatMessage> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Icon10;
        }
    }
    public static Model.User.ChatMessage GetIcon10(this Model.User.ChatMessage Self, Action<String> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Icon10);
        return Self;
    }
    /// <summary>
    /// SetId is overloaded for Party, Skill and CharacterForm. The static type of the receiver
    /// decides which overload is chosen, and each one writes only its own type's Id.
    /// </summary>
    public static Model.User.Party SetId(this Model.User.Party Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Id = Value;
        return Self;                                                                                    // from Model.User.Party.Id
    }
    /// <summary>
    /// The nullable parameter stands for "value or nothing", and only a present value is unwrapped
    /// and written. Example: OptionallySetId(null) keeps the current Id, OptionallySetId(42) writes
    /// 42, and OptionallySetId(0) writes 0, because zero is a present value.
    /// </summary>
    public static Model.User.Party OptionallySetId(this Model.User.Party Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            // The cast cannot fail, because the check above has already excluded null. Casting a
            // null Int64? to Int64 would throw InvalidOperationException.
            Self.Id = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Party.Id
    }
    /// <summary>
    /// Yields Int64 values, so unlike the icon projections no output entry is ever null. A null
    /// Party element still throws when enumeration reaches it.
    /// </summary>
    public static IEnumerable<Int64> GetId(this IEnumerable<Model.User.Party> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Id;
        }
    }
    public static Model.User.Party GetId(this Model.User.Party Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Id);
        return Self;
    }
    /// <summary>
    /// Leader is stored as a raw Int64. This setter does not check it against any member of
    /// CharacterList.
    /// </summary>
    public static Model.User.Party SetLeader(this Model.User.Party Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Leader = Value;
        return Self;                                                                                    // from Model.User.Party.Leader
    }
    /// <summary>
    /// Follows the same Int64? convention as OptionallySetId. A partial update can pass each
    /// optional field straight through, and only the fields that carry a value change.
    /// </summary>
    public static Model.User.Party OptionallySetLeader(this Model.User.Party Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Leader = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Party.Leader
    }
    public static IEnumerable<Int64> GetLeader(this IEnumerable<Model.User.Party> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Leader;
        }
    }
    public static Model.User.Party GetLeader(this Model.User.Party Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Leader);
        return Self;
    }
    /// <summary>
    /// Stores the list passed in. This method makes no copy of it: it hands the same reference to
    /// CharacterList. A null Value stores null.
    /// </summary>
    public static Model.User.Party SetCharacterList(this Model.User.Party Self, List<Model.User.Party.Character> Value)
    {
        if (Self == null) return null;
        Self.CharacterList = Value;
        return Self;                                                                                    // from Model.User.Party.CharacterList
    }
    /// <summary>
    /// Here null means "keep the current list". An empty but non-null list is a real value, so it
    /// does replace the current one.
    /// </summary>
    public static Model.User.Party OptionallySetCharacterList(this Model.User.Party Self, List<Model.User.Party.Character> Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.CharacterList = Value;
        }
        return Self;                                                                                    // from Model.User.Party.CharacterList
    }
    /// <summary>
    /// Each output element is a whole list, not a single character. Flattening needs something like
    /// SelectMany over this result, and a party whose CharacterList is null would make that
    /// flattening fail.
    /// </summary>
    public static IEnumerable<List<Model.User.Party.Character>> GetCharacterList(this IEnumerable<Model.User.Party> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.CharacterList;
        }
    }
    /// <summary>
    /// The callback receives whatever CharacterList holds at call time, including null. This method
    /// passes that value on without checking it.
    /// </summary>
    public static Model.User.Party GetCharacterList(this Model.User.Party Self, Action<List<Model.User.Party.Character>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.CharacterList);
        return Self;
    }
    /// <summary>
    /// The nested Party.Character methods write the lowercase members position and
    /// userCharacterFormId. Renaming those members means updating every method in this group.
    /// </summary>
    public static Model.User.Party.Character SetPosition(this Model.User.Party.Character Self, Int64 Value)
    {
        if (Self == null) return null;
        // No range check is made, so any Int64, including a negative value, is stored as given.
        Self.position = Value;
        return Self;                                                                                    // from Model.User.Party.Character.position
    }
    public static Model.User.Party.Character OptionallySetPosition(this Model.User.Party.Character Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.position = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Party.Character.position
    }
    /// <summary>
    /// Because a null source yields an empty sequence, party.CharacterList.GetPosition() returns
    /// nothing, and does not throw, when CharacterList is null. A null Character inside the list
    /// still throws when it is reached.
    /// </summary>
    public static IEnumerable<Int64> GetPosition(this IEnumerable<Model.User.Party.Character> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.position;
        }
    }
    public static Model.User.Party.Character GetPosition(this Model.User.Party.Character Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.position);
        return Self;
    }
    /// <summary>
    /// Skill also has a SetUserCharacterFormId. The two are separate overloads: this one writes
    /// userCharacterFormId on Party.Character, and the other writes UserCharacterFormId on Skill.
    /// </summary>
    public static Model.User.Party.Character SetUserCharacterFormId(this Model.User.Party.Character Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.userCharacterFormId = Value;
        return Self;                                                                                    // from Model.User.Party.Character.userCharacterFormId
    }
    public static Model.User.Party.Character OptionallySetUserCharacterFormId(this Model.User.Party.Character Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.userCharacterFormId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Party.Character.userCharacterFormId
    }
    public static IEnumerable<Int64> GetUserCharacterFormId(this IEnumerable<Model.User.Party.Character> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.userCharacterFormId;
        }
    }
    public static Model.User.Party.Character GetUserCharacterFormId(this Model.User.Party.Character Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.userCharacterFormId);
        return Self;
    }
    /// <summary>
    /// Skill has separate Id and SkillId members. SetId writes only Id and leaves SkillId
    /// untouched.
    /// </summary>
    public static Model.User.Skill SetId(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Id = Value;
        return Self;                                                                                    // from Model.User.Skill.Id
    }
    public static Model.User.Skill OptionallySetId(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Id = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.Id
    }
    public static IEnumerable<Int64> GetId(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Id;
        }
    }
    public static Model.User.Skill GetId(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Id);
        return Self;
    }
    /// <summary>
    /// SetSkillId and SetSpecialSkillId write two different members. Setting one never changes the
    /// other.
    /// </summary>
    public static Model.User.Skill SetSkillId(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.SkillId = Value;
        return Self;                                                                                    // from Model.User.Skill.SkillId
    }
    public static Model.User.Skill OptionallySetSkillId(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.SkillId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.SkillId
    }
    public static IEnumerable<Int64> GetSkillId(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.SkillId;
        }
    }
    public static Model.User.Skill GetSkillId(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.SkillId);
        return Self;
    }
    public static Model.User.Skill SetSpecialSkillId(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.SpecialSkillId = Value;
        return Self;                                                                                    // from Model.User.Skill.SpecialSkillId
    }
    public static Model.User.Skill OptionallySetSpecialSkillId(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.SpecialSkillId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.SpecialSkillId
    }
    public static IEnumerable<Int64> GetSpecialSkillId(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.SpecialSkillId;
        }
    }
    public static Model.User.Skill GetSpecialSkillId(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.SpecialSkillId);
        return Self;
    }
    /// <summary>
    /// Calls in a chain run left to right on the same Skill. Example:
    /// skill.SetSkillId(3).SetLevel(1).SetLevel(2) ends with SkillId 3 and Level 2, because the
    /// later write to the same member wins.
    /// </summary>
    public static Model.User.Skill SetUserCharacterId(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.UserCharacterId = Value;
        return Self;                                                                                    // from Model.User.Skill.UserCharacterId
    }
    public static Model.User.Skill OptionallySetUserCharacterId(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.UserCharacterId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.UserCharacterId
    }
    public static IEnumerable<Int64> GetUserCharacterId(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.UserCharacterId;
        }
    }
    public static Model.User.Skill GetUserCharacterId(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UserCharacterId);
        return Self;
    }
    /// <summary>
    /// Together with SetUserCharacterId above, this fills two separate Int64 members of Skill. This
    /// method does not check either value against the other.
    /// </summary>
    public static Model.User.Skill SetUserCharacterFormId(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.UserCharacterFormId = Value;
        return Self;                                                                                    // from Model.User.Skill.UserCharacterFormId
    }
    public static Model.User.Skill OptionallySetUserCharacterFormId(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.UserCharacterFormId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.UserCharacterFormId
    }
    public static IEnumerable<Int64> GetUserCharacterFormId(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.UserCharacterFormId;
        }
    }
    public static Model.User.Skill GetUserCharacterFormId(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UserCharacterFormId);
        return Self;
    }
    /// <summary>
    /// UseFlg is an Int64, and the setter does not restrict it to particular values. Any Int64
    /// passed is stored unchanged.
    /// </summary>
    public static Model.User.Skill SetUseFlg(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.UseFlg = Value;
        return Self;                                                                                    // from Model.User.Skill.UseFlg
    }
    public static Model.User.Skill OptionallySetUseFlg(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.UseFlg = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.UseFlg
    }
    public static IEnumerable<Int64> GetUseFlg(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.UseFlg;
        }
    }
    public static Model.User.Skill GetUseFlg(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UseFlg);
        return Self;
    }
    /// <summary>
    /// SkillCategory is written as given, and setting it does not adjust any other Skill member.
    /// </summary>
    public static Model.User.Skill SetSkillCategory(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.SkillCategory = Value;
        return Self;                                                                                    // from Model.User.Skill.SkillCategory
    }
    public static Model.User.Skill OptionallySetSkillCategory(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.SkillCategory = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.SkillCategory
    }
    public static IEnumerable<Int64> GetSkillCategory(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.SkillCategory;
        }
    }
    public static Model.User.Skill GetSkillCategory(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.SkillCategory);
        return Self;
    }
    /// <summary>
    /// As with UseFlg, LeaderSkillFlg is written as a plain Int64. The setter does not read or
    /// change any other member.
    /// </summary>
    public static Model.User.Skill SetLeaderSkillFlg(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.LeaderSkillFlg = Value;
        return Self;                                                                                    // from Model.User.Skill.LeaderSkillFlg
    }
    public static Model.User.Skill OptionallySetLeaderSkillFlg(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.LeaderSkillFlg = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.LeaderSkillFlg
    }
    public static IEnumerable<Int64> GetLeaderSkillFlg(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.LeaderSkillFlg;
        }
    }
    public static Model.User.Skill GetLeaderSkillFlg(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.LeaderSkillFlg);
        return Self;
    }
    /// <summary>
    /// This overload acts only on Skill. CharacterForm has its own SetLevel further down, and the
    /// receiver's type decides which one a call reaches.
    /// </summary>
    public static Model.User.Skill SetLevel(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Level = Value;
        return Self;                                                                                    // from Model.User.Skill.Level
    }
    public static Model.User.Skill OptionallySetLevel(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Level = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.Level
    }
    public static IEnumerable<Int64> GetLevel(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Level;
        }
    }
    public static Model.User.Skill GetLevel(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Level);
        return Self;
    }
    /// <summary>
    /// Exp is replaced, not added to. Example: with Exp at 100, SetExp(50) leaves 50, not 150.
    /// </summary>
    public static Model.User.Skill SetExp(this Model.User.Skill Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Exp = Value;
        return Self;                                                                                    // from Model.User.Skill.Exp
    }
    public static Model.User.Skill OptionallySetExp(this Model.User.Skill Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Exp = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.Skill.Exp
    }
    /// <summary>
    /// Combined with LINQ, skills.GetExp().Sum() totals Exp across the list. A null list gives 0
    /// because the projection is empty.
    /// </summary>
    public static IEnumerable<Int64> GetExp(this IEnumerable<Model.User.Skill> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Exp;
        }
    }
    public static Model.User.Skill GetExp(this Model.User.Skill Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Exp);
        return Self;
    }
    /// <summary>
    /// CharacterForm has separate Id and CharacterFormId members. SetId writes only Id.
    /// </summary>
    public static Model.User.CharacterForm SetId(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Id = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.Id
    }
    public static Model.User.CharacterForm OptionallySetId(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Id = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.Id
    }
    public static IEnumerable<Int64> GetId(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Id;
        }
    }
    public static Model.User.CharacterForm GetId(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Id);
        return Self;
    }
    /// <summary>
    /// UserCharacterId here belongs to CharacterForm. Skill's SetUserCharacterId is a separate
    /// overload that writes Skill's own member.
    /// </summary>
    public static Model.User.CharacterForm SetUserCharacterId(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.UserCharacterId = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.UserCharacterId
    }
    public static Model.User.CharacterForm OptionallySetUserCharacterId(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.UserCharacterId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.UserCharacterId
    }
    public static IEnumerable<Int64> GetUserCharacterId(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.UserCharacterId;
        }
    }
    public static Model.User.CharacterForm GetUserCharacterId(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UserCharacterId);
        return Self;
    }
    public static Model.User.CharacterForm SetCharacterFormId(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.CharacterFormId = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.CharacterFormId
    }
    public static Model.User.CharacterForm OptionallySetCharacterFormId(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.CharacterFormId = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.CharacterFormId
    }
    public static IEnumerable<Int64> GetCharacterFormId(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.CharacterFormId;
        }
    }
    public static Model.User.CharacterForm GetCharacterFormId(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.CharacterFormId);
        return Self;
    }
    /// <summary>
    /// Level and MaxLevel are written independently. Nothing here compares them, so the order of
    /// the two calls makes no difference, and Level 90 with MaxLevel 80 is stored as given.
    /// </summary>
    public static Model.User.CharacterForm SetLevel(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Level = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.Level
    }
    public static Model.User.CharacterForm OptionallySetLevel(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Level = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.Level
    }
    public static IEnumerable<Int64> GetLevel(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Level;
        }
    }
    public static Model.User.CharacterForm GetLevel(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Level);
        return Self;
    }
    public static Model.User.CharacterForm SetMaxLevel(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.MaxLevel = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.MaxLevel
    }
    public static Model.User.CharacterForm OptionallySetMaxLevel(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.MaxLevel = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.MaxLevel
    }
    public static IEnumerable<Int64> GetMaxLevel(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.MaxLevel;
        }
    }
    public static Model.User.CharacterForm GetMaxLevel(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.MaxLevel);
        return Self;
    }
    /// <summary>
    /// LimitBreakCount and OldLimitBreakCount are separate members. Setting one never updates the
    /// other, so callers that need both must set both.
    /// </summary>
    public static Model.User.CharacterForm SetLimitBreakCount(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.LimitBreakCount = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.LimitBreakCount
    }
    public static Model.User.CharacterForm OptionallySetLimitBreakCount(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.LimitBreakCount = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.LimitBreakCount
    }
    public static IEnumerable<Int64> GetLimitBreakCount(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.LimitBreakCount;
        }
    }
    public static Model.User.CharacterForm GetLimitBreakCount(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.LimitBreakCount);
        return Self;
    }
    /// <summary>
    /// OldLimitBreakCount takes exactly the value passed in. It is not filled in from the current
    /// LimitBreakCount.
    /// </summary>
    public static Model.User.CharacterForm SetOldLimitBreakCount(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.OldLimitBreakCount = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.OldLimitBreakCount
    }
    public static Model.User.CharacterForm OptionallySetOldLimitBreakCount(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.OldLimitBreakCount = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.OldLimitBreakCount
    }
    public static IEnumerable<Int64> GetOldLimitBreakCount(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.OldLimitBreakCount;
        }
    }
    public static Model.User.CharacterForm GetOldLimitBreakCount(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.OldLimitBreakCount);
        return Self;
    }
    /// <summary>
    /// As with Skill.Exp, this replaces CharacterForm.Exp rather than adding to it. The setter does
    /// not change Level in response.
    /// </summary>
    public static Model.User.CharacterForm SetExp(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Exp = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.Exp
    }
    public static Model.User.CharacterForm OptionallySetExp(this Model.User.CharacterForm Self, Int64? Value)
    {
        if (Self == null) return null;
        if (Value != null)
        {
            Self.Exp = (Int64)Value;
        }
        return Self;                                                                                    // from Model.User.CharacterForm.Exp
    }
    /// <summary>
    /// Projects Exp across forms in source order. A null source yields nothing, and a null form
    /// inside the source throws when it is reached.
    /// </summary>
    public static IEnumerable<Int64> GetExp(this IEnumerable<Model.User.CharacterForm> Self)
    {
        if (Self == null) yield break;
        foreach (var e in Self)
        {
            yield return e.Exp;
        }
    }
    public static Model.User.CharacterForm GetExp(this Model.User.CharacterForm Self, Action<Int64> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Exp);
        return Self;
    }
    /// <summary>
    /// Like the other Int64 setters, this does no clamping. SetHp(-1) stores -1, and the receiver
    /// is still returned for chaining.
    /// </summary>
    public static Model.User.CharacterForm SetHp(this Model.User.CharacterForm Self, Int64 Value)
    {
        if (Self == null) return null;
        Self.Hp = Value;
        return Self;                                                                                    // from Model.User.CharacterForm.Hp
    }
}
