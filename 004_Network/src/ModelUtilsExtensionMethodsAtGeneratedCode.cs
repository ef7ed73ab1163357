/*
 * Adds extension methods that read and write fields of Model.Master.ParsedShopCurrency and User
 * records. For sequences, the Get methods lazily project one field from each element. For a single
 * User, the Set, OptionallySet and callback-taking Get methods return the same instance, so calls
 * can be chained in one expression. The list fields PlayerModelList, GiftList and ItemList also
 * get Remove and Merge methods that match entries by Id. In those methods, the Merge overload
 * copies its input and hands the copy to the ByMove overload, which does the work and may consume
 * that list.
 */
using System.Collections.Generic;
using Model;

public static partial class ModelUtilsExtensionMethodsAtGeneratedCode
{
    /// <summary>
    /// Projects Id from every shop currency record, in source order. The method is an iterator, so
    /// nothing runs until the result is enumerated, and re-enumerating walks the source again.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetId(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        // Because of the iterator, this null check runs at the first MoveNext and not at the call,
        // and a null source gives an empty sequence instead of an exception.
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Id;
        }
    }

    /// <summary>
    /// Shares its name with the GetName overload for IEnumerable&lt;User&gt;, and the compiler
    /// picks between them by the element type of the receiver.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetName(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Name;
        }
    }

    /// <summary>
    /// Same lazy pattern as GetId, yielding ItemId for each record.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetItemId(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ItemId;
        }
    }

    /// <summary>
    /// ProductKey is yielded as the stored string, unchanged.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetProductKey(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ProductKey;
        }
    }

    /// <summary>
    /// Yields Quantity as long, one value per source element, so its output lines up index by index
    /// with the other projections taken from the same source.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetQuantity(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Quantity;
        }
    }

    /// <summary>
    /// Price is yielded as stored; no conversion or aggregation takes place.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetPrice(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Price;
        }
    }

    /// <summary>
    /// Yields Tier per record in source order.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetTier(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Tier;
        }
    }

    /// <summary>
    /// DeviceType is yielded as a raw long with no filtering, so records of every device type
    /// appear in the output.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetDeviceType(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.DeviceType;
        }
    }

    /// <summary>
    /// The display dates are strings here and are passed through without parsing, so any comparison
    /// or ordering by date is up to the caller.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetDisplayStartDate(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.DisplayStartDate;
        }
    }

    /// <summary>
    /// Same as GetDisplayStartDate, for the end string.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetDisplayEndDate(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.DisplayEndDate;
        }
    }

    /// <summary>
    /// OrderNo is only projected; the sequence keeps the source order and is not sorted by it.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetOrderNo(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.OrderNo;
        }
    }

    /// <summary>
    /// ImageId is a string projection with no lookup.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetImageId(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ImageId;
        }
    }

    /// <summary>
    /// Every record is yielded whatever its DeleteFlg value, so callers that want to skip flagged
    /// records must filter themselves.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetDeleteFlg(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.DeleteFlg;
        }
    }

    /// <summary>
    /// InsertDate is passed through as its string form.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetInsertDate(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.InsertDate;
        }
    }

    /// <summary>
    /// Last of the shop currency projections, with the same null and laziness rules as the others
    /// above.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetUpdateDate(this IEnumerable<Model.Master.ParsedShopCurrency> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.UpdateDate;
        }
    }

    /// <summary>
    /// Projects TableName from each User, lazily, with an empty result for a null sequence.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetTableName(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.TableName;
        }
    }

    /// <summary>
    /// Callback-style getter that lets a chain read a value without breaking it. When Self or OnGot
    /// is null the callback is skipped and Self is returned unchanged, which may be null.
    /// </summary>
    public static User GetTableName(this User Self, System.Action<string> OnGot)
    {
        // Returning Self here instead of null keeps a chain on a non-null User going even when no
        // callback was supplied.
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.TableName);
        return Self;
    }

    /// <summary>
    /// Assigns unconditionally, including 0. A null receiver returns null, so later calls in the
    /// same chain take their own null branches and do nothing.
    /// </summary>
    public static User SetUserId(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.UserId = Value;
        return Self;
    }

    /// <summary>
    /// Lets a nullable value mean "leave as is". For example, with UserId 5, passing null keeps 5,
    /// while passing 7 (or 0) writes that value.
    /// </summary>
    public static User OptionallySetUserId(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.UserId = Value.Value;
        return Self;
    }

    /// <summary>
    /// Sequence projection of UserId, following the same deferred iterator pattern as the shop
    /// currency getters.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetUserId(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.UserId;
        }
    }

    /// <summary>
    /// Hands the current UserId to OnGot and returns the same User, so a value can be captured in
    /// the middle of a chain.
    /// </summary>
    public static User GetUserId(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UserId);
        return Self;
    }

    /// <summary>
    /// Plain setter; unlike OptionallySetUserKey it also writes null, which is the way to clear the
    /// key.
    /// </summary>
    public static User SetUserKey(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.UserKey = Value;
        return Self;
    }

    /// <summary>
    /// For string fields the plain null reference is the "absent" marker, and any non-null string
    /// is written.
    /// </summary>
    public static User OptionallySetUserKey(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.UserKey = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetUserKey(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.UserKey;
        }
    }

    /// <summary>
    /// Same callback getter shape as GetUserId, for UserKey.
    /// </summary>
    public static User GetUserKey(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.UserKey);
        return Self;
    }

    /// <summary>
    /// Writes FriendId even when Value is null.
    /// </summary>
    public static User SetFriendId(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.FriendId = Value;
        return Self;
    }

    /// <summary>
    /// A null Value leaves FriendId unchanged, so this cannot be used to clear it.
    /// </summary>
    public static User OptionallySetFriendId(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.FriendId = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetFriendId(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.FriendId;
        }
    }

    /// <summary>
    /// Passes FriendId to the callback and returns Self.
    /// </summary>
    public static User GetFriendId(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.FriendId);
        return Self;
    }

    /// <summary>
    /// Writes Uiid as given and returns the receiver for chaining.
    /// </summary>
    public static User SetUiid(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.Uiid = Value;
        return Self;
    }

    /// <summary>
    /// Skips the write when Value is null and keeps the current Uiid.
    /// </summary>
    public static User OptionallySetUiid(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Uiid = Value;
        return Self;
    }

    /// <summary>
    /// Lazily yields Uiid for each User in the sequence.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetUiid(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Uiid;
        }
    }

    public static User GetUiid(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Uiid);
        return Self;
    }

    /// <summary>
    /// Writes Name unconditionally, null included.
    /// </summary>
    public static User SetName(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.Name = Value;
        return Self;
    }

    /// <summary>
    /// Conditional variant that keeps the existing Name when Value is null.
    /// </summary>
    public static User OptionallySetName(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Name = Value;
        return Self;
    }

    /// <summary>
    /// Overload of GetName for User sequences; see the ParsedShopCurrency overload above.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetName(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Name;
        }
    }

    /// <summary>
    /// Callback getter for Name that returns Self.
    /// </summary>
    public static User GetName(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Name);
        return Self;
    }

    /// <summary>
    /// Setter for Introduction; a null receiver gives null back.
    /// </summary>
    public static User SetIntroduction(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.Introduction = Value;
        return Self;
    }

    /// <summary>
    /// Keeps the current Introduction when Value is null.
    /// </summary>
    public static User OptionallySetIntroduction(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Introduction = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetIntroduction(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Introduction;
        }
    }

    /// <summary>
    /// Callback getter for Introduction.
    /// </summary>
    public static User GetIntroduction(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Introduction);
        return Self;
    }

    /// <summary>
    /// Birthday is stored as a string as given, with no format check.
    /// </summary>
    public static User SetBirthday(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.Birthday = Value;
        return Self;
    }

    /// <summary>
    /// Null leaves Birthday untouched; any other string replaces it.
    /// </summary>
    public static User OptionallySetBirthday(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Birthday = Value;
        return Self;
    }

    /// <summary>
    /// Lazy per-User projection of the Birthday string.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<string> GetBirthday(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Birthday;
        }
    }

    public static User GetBirthday(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Birthday);
        return Self;
    }

    /// <summary>
    /// Writes NaviCharacterId as a string.
    /// </summary>
    public static User SetNaviCharacterId(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.NaviCharacterId = Value;
        return Self;
    }

    /// <summary>
    /// Conditional NaviCharacterId write that is skipped on null.
    /// </summary>
    public static User OptionallySetNaviCharacterId(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.NaviCharacterId = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetNaviCharacterId(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.NaviCharacterId;
        }
    }

    /// <summary>
    /// Callback getter for NaviCharacterId.
    /// </summary>
    public static User GetNaviCharacterId(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.NaviCharacterId);
        return Self;
    }

    /// <summary>
    /// EntryDate is a string field and is written verbatim.
    /// </summary>
    public static User SetEntryDate(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.EntryDate = Value;
        return Self;
    }

    /// <summary>
    /// Only a non-null EntryDate overwrites the current one.
    /// </summary>
    public static User OptionallySetEntryDate(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.EntryDate = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetEntryDate(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.EntryDate;
        }
    }

    public static User GetEntryDate(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.EntryDate);
        return Self;
    }

    /// <summary>
    /// Writes OldLastLoginDate verbatim, null included.
    /// </summary>
    public static User SetOldLastLoginDate(this User Self, string Value)
    {
        if (Self == null) return null;
        Self.OldLastLoginDate = Value;
        return Self;
    }

    /// <summary>
    /// Leaves OldLastLoginDate in place when Value is null.
    /// </summary>
    public static User OptionallySetOldLastLoginDate(this User Self, string Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.OldLastLoginDate = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<string> GetOldLastLoginDate(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.OldLastLoginDate;
        }
    }

    /// <summary>
    /// Callback getter for OldLastLoginDate.
    /// </summary>
    public static User GetOldLastLoginDate(this User Self, System.Action<string> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.OldLastLoginDate);
        return Self;
    }

    /// <summary>
    /// Stores the list reference itself, not a copy, so later changes the caller makes to Value
    /// show up in the User and the other way round.
    /// </summary>
    public static User SetParameterList(this User Self, List<User.Parameter> Value)
    {
        if (Self == null) return null;
        Self.ParameterList = Value;
        return Self;
    }

    /// <summary>
    /// Null keeps the current list. A non-null list, even an empty one, replaces it by reference.
    /// </summary>
    public static User OptionallySetParameterList(this User Self, List<User.Parameter> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.ParameterList = Value;
        return Self;
    }

    /// <summary>
    /// Yields each User's ParameterList reference, which may be null, so consumers must handle null
    /// elements in the result.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<List<User.Parameter>> GetParameterList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ParameterList;
        }
    }

    /// <summary>
    /// The callback receives the live list, so changes it makes apply to the User directly.
    /// </summary>
    public static User GetParameterList(this User Self, System.Action<List<User.Parameter>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.ParameterList);
        return Self;
    }

    /// <summary>
    /// Replaces PlayerList by reference.
    /// </summary>
    public static User SetPlayerList(this User Self, List<User.Player> Value)
    {
        if (Self == null) return null;
        Self.PlayerList = Value;
        return Self;
    }

    /// <summary>
    /// Replaces PlayerList only when Value is non-null.
    /// </summary>
    public static User OptionallySetPlayerList(this User Self, List<User.Player> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.PlayerList = Value;
        return Self;
    }

    /// <summary>
    /// Lazy projection of PlayerList references.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<List<User.Player>> GetPlayerList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.PlayerList;
        }
    }

    /// <summary>
    /// Callback getter that exposes the live PlayerList.
    /// </summary>
    public static User GetPlayerList(this User Self, System.Action<List<User.Player>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.PlayerList);
        return Self;
    }

    /// <summary>
    /// Replaces PlayerModelList by reference; the Merge and Remove methods below then change that
    /// same list object.
    /// </summary>
    public static User SetPlayerModelList(this User Self, List<User.PlayerModel> Value)
    {
        if (Self == null) return null;
        Self.PlayerModelList = Value;
        return Self;
    }

    /// <summary>
    /// A null Value keeps the current PlayerModelList.
    /// </summary>
    public static User OptionallySetPlayerModelList(this User Self, List<User.PlayerModel> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.PlayerModelList = Value;
        return Self;
    }

    /// <summary>
    /// For each id, in IdList order, scans PlayerModelList and removes the first entry whose Id
    /// matches. Ids with no match are ignored, and an id listed twice removes up to two entries.
    /// The cost is the number of ids times the list length.
    /// </summary>
    public static User RemovePlayerModel(this User Self, IEnumerable<long> IdList)
    {
        if (Self == null || IdList == null) return Self;
        foreach (var id in IdList)
        {
            foreach (var i in Self.PlayerModelList)
            {
                if (i.Id == id)
                {
                    // The break right after Remove matters, because continuing the foreach over a
                    // List that has just been modified would throw on the next MoveNext.
                    Self.PlayerModelList.Remove(i);
                    break;
                }
            }
        }
        return Self;
    }

    /// <summary>
    /// Copies Source into a fresh list so that the ByMove call can remove entries from it, and
    /// possibly store it, without touching the caller's collection.
    /// </summary>
    public static User MergePlayerModel(this User Self, IEnumerable<User.PlayerModel> Source)
    {
        if (Self == null || Source == null) return Self;
        return MergePlayerModelByMove(Self, new List<User.PlayerModel>(Source));
    }

    /// <summary>
    /// Upserts by Id and takes ownership of Source: matched entries are removed from it, and it may
    /// become PlayerModelList itself. Callers should not reuse Source afterwards.
    /// </summary>
    public static User MergePlayerModelByMove(this User Self, List<User.PlayerModel> Source)
    {
        if (Self == null || Source == null) return Self;
        // Despite its name, this is the User's current List, and lookups below are linear scans.
        var hashtable = Self.PlayerModelList;
        // An empty Source changes nothing, so a null PlayerModelList stays null.
        if (Source.Count > 0)
        {
            // With nothing to merge into, the Source list object is installed as is, keeping its
            // order and any repeated Ids.
            if (hashtable == null || hashtable.Count <= 0)
            {
                Self.PlayerModelList = Source;
            }
            else
            {
                // Update pass: each existing entry is replaced in place by the first Source entry
                // with the same Id, so existing positions are kept.
                for (var i = 0; i < hashtable.Count; ++i)
                {
                    var key = hashtable[i].Id;
                    for (var j = 0; j < Source.Count; ++j)
                    {
                        if (key == Source[j].Id)
                        {
                            hashtable[i] = Source[j];
                            // Removing the matched Source entry stops it from being used again or
                            // appended below. The break exits before the shifted index could be
                            // read.
                            Source.RemoveAt(j);
                            break;
                        }
                    }
                }
                // Source entries with no match are appended in order. For example, existing Ids
                // [1,2] merged with [2,3] give [1, new 2, 3], and a Source of [3,3] appends both
                // entries with Id 3.
                for (var i = 0; i < Source.Count; ++i)
                {
                    hashtable.Add(Source[i]);
                }
            }
        }
        return Self;
    }

    /// <summary>
    /// Lazy projection of PlayerModelList references.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<List<User.PlayerModel>> GetPlayerModelList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.PlayerModelList;
        }
    }

    /// <summary>
    /// Callback getter exposing the live PlayerModelList.
    /// </summary>
    public static User GetPlayerModelList(this User Self, System.Action<List<User.PlayerModel>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.PlayerModelList);
        return Self;
    }

    /// <summary>
    /// Replaces MaxValueList by reference.
    /// </summary>
    public static User SetMaxValueList(this User Self, List<User.MaxValue> Value)
    {
        if (Self == null) return null;
        Self.MaxValueList = Value;
        return Self;
    }

    /// <summary>
    /// Non-null Value replaces MaxValueList; null keeps it.
    /// </summary>
    public static User OptionallySetMaxValueList(this User Self, List<User.MaxValue> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.MaxValueList = Value;
        return Self;
    }

    /// <summary>
    /// Yields each User's MaxValueList.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<List<User.MaxValue>> GetMaxValueList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.MaxValueList;
        }
    }

    /// <summary>
    /// Callback getter for MaxValueList.
    /// </summary>
    public static User GetMaxValueList(this User Self, System.Action<List<User.MaxValue>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.MaxValueList);
        return Self;
    }

    /// <summary>
    /// Replaces ScoreList by reference.
    /// </summary>
    public static User SetScoreList(this User Self, List<User.Score> Value)
    {
        if (Self == null) return null;
        Self.ScoreList = Value;
        return Self;
    }

    /// <summary>
    /// Conditional ScoreList replacement that is skipped on null.
    /// </summary>
    public static User OptionallySetScoreList(this User Self, List<User.Score> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.ScoreList = Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<List<User.Score>> GetScoreList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ScoreList;
        }
    }

    /// <summary>
    /// Callback getter for ScoreList.
    /// </summary>
    public static User GetScoreList(this User Self, System.Action<List<User.Score>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.ScoreList);
        return Self;
    }

    /// <summary>
    /// Writes Currency directly with no range check, so negative values are stored as given.
    /// </summary>
    public static User SetCurrency(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.Currency = Value;
        return Self;
    }

    /// <summary>
    /// Only null is skipped; OptionallySetCurrency(0) does write 0.
    /// </summary>
    public static User OptionallySetCurrency(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Currency = Value.Value;
        return Self;
    }

    /// <summary>
    /// Lazy projection of Currency values.
    /// </summary>
    public static System.Collections.Generic.IEnumerable<long> GetCurrency(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Currency;
        }
    }

    /// <summary>
    /// Callback getter for Currency.
    /// </summary>
    public static User GetCurrency(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Currency);
        return Self;
    }

    /// <summary>
    /// Writes Gold directly, with no check on the value.
    /// </summary>
    public static User SetGold(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.Gold = Value;
        return Self;
    }

    /// <summary>
    /// A null Value keeps the current Gold.
    /// </summary>
    public static User OptionallySetGold(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.Gold = Value.Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<long> GetGold(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.Gold;
        }
    }

    /// <summary>
    /// Callback getter for Gold.
    /// </summary>
    public static User GetGold(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.Gold);
        return Self;
    }

    /// <summary>
    /// Writes FriendPoint as given.
    /// </summary>
    public static User SetFriendPoint(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.FriendPoint = Value;
        return Self;
    }

    /// <summary>
    /// Conditional FriendPoint write that is skipped on null.
    /// </summary>
    public static User OptionallySetFriendPoint(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.FriendPoint = Value.Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<long> GetFriendPoint(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.FriendPoint;
        }
    }

    public static User GetFriendPoint(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.FriendPoint);
        return Self;
    }

    /// <summary>
    /// Writes CharacterFormPiece as given.
    /// </summary>
    public static User SetCharacterFormPiece(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.CharacterFormPiece = Value;
        return Self;
    }

    /// <summary>
    /// Keeps CharacterFormPiece when Value is null.
    /// </summary>
    public static User OptionallySetCharacterFormPiece(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.CharacterFormPiece = Value.Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<long> GetCharacterFormPiece(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.CharacterFormPiece;
        }
    }

    public static User GetCharacterFormPiece(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.CharacterFormPiece);
        return Self;
    }

    /// <summary>
    /// Writes EquipmentPiece as given.
    /// </summary>
    public static User SetEquipmentPiece(this User Self, long Value)
    {
        if (Self == null) return null;
        Self.EquipmentPiece = Value;
        return Self;
    }

    /// <summary>
    /// Keeps EquipmentPiece when Value is null.
    /// </summary>
    public static User OptionallySetEquipmentPiece(this User Self, long? Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.EquipmentPiece = Value.Value;
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<long> GetEquipmentPiece(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.EquipmentPiece;
        }
    }

    public static User GetEquipmentPiece(this User Self, System.Action<long> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.EquipmentPiece);
        return Self;
    }

    /// <summary>
    /// Replaces GiftList by reference.
    /// </summary>
    public static User SetGiftList(this User Self, List<User.Gift> Value)
    {
        if (Self == null) return null;
        Self.GiftList = Value;
        return Self;
    }

    /// <summary>
    /// Non-null Value replaces GiftList.
    /// </summary>
    public static User OptionallySetGiftList(this User Self, List<User.Gift> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.GiftList = Value;
        return Self;
    }

    /// <summary>
    /// Same removal rules as RemovePlayerModel: the first match per id is removed, and ids that
    /// match nothing are ignored.
    /// </summary>
    public static User RemoveGift(this User Self, IEnumerable<long> IdList)
    {
        if (Self == null || IdList == null) return Self;
        foreach (var id in IdList)
        {
            foreach (var i in Self.GiftList)
            {
                if (i.Id == id)
                {
                    // Breaking right after Remove keeps the foreach from resuming over the changed
                    // list.
                    Self.GiftList.Remove(i);
                    break;
                }
            }
        }
        return Self;
    }

    /// <summary>
    /// Copies Source first so that MergeGiftByMove can consume the copy instead of the caller's
    /// sequence.
    /// </summary>
    public static User MergeGift(this User Self, IEnumerable<User.Gift> Source)
    {
        if (Self == null || Source == null) return Self;
        return MergeGiftByMove(Self, new List<User.Gift>(Source));
    }

    /// <summary>
    /// Same upsert as MergePlayerModelByMove. For example, GiftList Ids [4,5] merged with [5,6]
    /// give [4, new 5, 6], and Source is left holding only the 6.
    /// </summary>
    public static User MergeGiftByMove(this User Self, List<User.Gift> Source)
    {
        if (Self == null || Source == null) return Self;
        var hashtable = Self.GiftList;
        if (Source.Count > 0)
        {
            // An empty or null GiftList is replaced by the Source list object itself.
            if (hashtable == null || hashtable.Count <= 0)
            {
                Self.GiftList = Source;
            }
            else
            {
                for (var i = 0; i < hashtable.Count; ++i)
                {
                    var key = hashtable[i].Id;
                    for (var j = 0; j < Source.Count; ++j)
                    {
                        if (key == Source[j].Id)
                        {
                            hashtable[i] = Source[j];
                            // Removes the consumed entry so that only unmatched gifts are left to
                            // append.
                            Source.RemoveAt(j);
                            break;
                        }
                    }
                }
                // Appends the remaining gifts in their Source order.
                for (var i = 0; i < Source.Count; ++i)
                {
                    hashtable.Add(Source[i]);
                }
            }
        }
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<List<User.Gift>> GetGiftList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.GiftList;
        }
    }

    /// <summary>
    /// Callback getter exposing the live GiftList.
    /// </summary>
    public static User GetGiftList(this User Self, System.Action<List<User.Gift>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.GiftList);
        return Self;
    }

    /// <summary>
    /// Replaces ItemList by reference.
    /// </summary>
    public static User SetItemList(this User Self, List<User.Item> Value)
    {
        if (Self == null) return null;
        Self.ItemList = Value;
        return Self;
    }

    /// <summary>
    /// Non-null Value replaces ItemList; null keeps it.
    /// </summary>
    public static User OptionallySetItemList(this User Self, List<User.Item> Value)
    {
        if (Self == null) return null;
        if (Value != null) Self.ItemList = Value;
        return Self;
    }

    /// <summary>
    /// Removes at most one matching entry per id, scanning ItemList from the start each time.
    /// </summary>
    public static User RemoveItem(this User Self, IEnumerable<long> IdList)
    {
        if (Self == null || IdList == null) return Self;
        foreach (var id in IdList)
        {
            foreach (var i in Self.ItemList)
            {
                if (i.Id == id)
                {
                    // The break after Remove is what makes removing inside foreach work here.
                    Self.ItemList.Remove(i);
                    break;
                }
            }
        }
        return Self;
    }

    /// <summary>
    /// Defensive copy before the merge, which consumes the list it is given.
    /// </summary>
    public static User MergeItem(this User Self, IEnumerable<User.Item> Source)
    {
        if (Self == null || Source == null) return Self;
        return MergeItemByMove(Self, new List<User.Item>(Source));
    }

    /// <summary>
    /// Upsert of ItemList by Id. Matched items replace existing ones in place, and unmatched ones
    /// are appended. Source is consumed and may become ItemList.
    /// </summary>
    public static User MergeItemByMove(this User Self, List<User.Item> Source)
    {
        if (Self == null || Source == null) return Self;
        var hashtable = Self.ItemList;
        if (Source.Count > 0)
        {
            // With no existing items, Source is installed directly as ItemList.
            if (hashtable == null || hashtable.Count <= 0)
            {
                Self.ItemList = Source;
            }
            else
            {
                for (var i = 0; i < hashtable.Count; ++i)
                {
                    var key = hashtable[i].Id;
                    for (var j = 0; j < Source.Count; ++j)
                    {
                        if (key == Source[j].Id)
                        {
                            // The new item overwrites the slot, so its position in ItemList is the
                            // old item's position.
                            hashtable[i] = Source[j];
                            Source.RemoveAt(j);
                            break;
                        }
                    }
                }
                // What is left in Source had no Id match and goes on the end.
                for (var i = 0; i < Source.Count; ++i)
                {
                    hashtable.Add(Source[i]);
                }
            }
        }
        return Self;
    }

    public static System.Collections.Generic.IEnumerable<List<User.Item>> GetItemList(this IEnumerable<User> Self)
    {
        if (Self == null) yield break;
        foreach (var i in Self)
        {
            yield return i.ItemList;
        }
    }

    /// <summary>
    /// Callback getter exposing the live ItemList.
    /// </summary>
    public static User GetItemList(this User Self, System.Action<List<User.Item>> OnGot)
    {
        if (Self == null || OnGot == null) return Self;
        OnGot(Self.ItemList);
        return Self;
    }

}
