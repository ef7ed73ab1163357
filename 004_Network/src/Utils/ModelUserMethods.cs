/*
 * Converts nested dictionaries of string keys to object values into typed lists of model objects.
 * Each public wrapper passes a key, the source dictionary and a one-element factory to the generic
 * ParseToList. ParseToList looks up that key, requires its value to be a List<object>, and casts
 * each element to a dictionary before handing it to the factory. A missing source, a missing key
 * or a non-list value gives null instead of a list. ParseToDeletedId instead lazily yields the
 * "id" number of each entry.
 */
using System;
using System.Collections.Generic;
using static Model.User;
namespace Utils
{
    public static class ModelUserMethods
    {
        public static List<Player> ParseToPlayer(string Key, Dictionary<string, object> Source)
        {
            var list = ParseToList<Player>(Key, Source, V => new Player(V));
            // Unlike the other wrappers, an empty list also becomes null, so callers see the same
            // null for a missing key and for zero players.
            return list != null && list.Count > 0 ? list : null;

        }

        /// <summary>
        /// This and every wrapper below add no rules of their own: lookup, null handling and
        /// element casting all happen in ParseToList.
        /// </summary>
        public static List<PlayerModel> ParseToPlayerModelList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<PlayerModel>(Key, Source, V => new PlayerModel(V));
        }

        public static List<Item> ParseToItemList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Item>(Key, Source, V => new Item(V));
        }

        public static List<Equipment> ParseToEquipmentList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Equipment>(Key, Source, V => new Equipment(V));
        }


        public static List<DrainTree> ParseToDrainTreeList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<DrainTree>(Key, Source, V => new DrainTree(V));
        }

        public static List<Character> ParseToCharacterList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Character>(Key, Source, V => new Character(V));
        }

        public static List<CharacterForm> ParseToCharacterFormList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<CharacterForm>(Key, Source, V => new CharacterForm(V));
        }

        public static List<Skill> ParseToSkillList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Skill>(Key, Source, V => new Skill(V));
        }

        public static List<Party> ParseToPartyList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Party>(Key, Source, V => new Party(V));
        }

        public static List<Parameter> ParseToParameterList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Parameter>(Key, Source, V => new Parameter(V));
        }

        public static List<ArenaScore> ParseToArenaScoreList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<ArenaScore>(Key, Source, V => new ArenaScore(V));
        }

        public static List<Model.ArenaHide> ParseToArenaHideList(string Key, Dictionary<string, object> Source)
        {
            // Elements are built by the createArenaHide factory rather than a constructor, and
            // whatever it returns is added unchanged.
            return ParseToList<Model.ArenaHide>(Key, Source, V => Model.ArenaHide.createArenaHide(V));
        }

        public static List<Gift> ParseToGiftList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Gift>(Key, Source, V => new Gift(V));
        }

        public static List<MaxValue> ParseToMaxValueList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<MaxValue>(Key, Source, V => new MaxValue(V));
        }

        public static List<PremiumMember> ParseToPremiumMemberList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<PremiumMember>(Key, Source, V => new PremiumMember(V));
        }

        public static List<Vip> ParseToVipList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<Vip>(Key, Source, V => new Vip(V));
        }

        public static List<ChatMessage> ParseToChatMessageList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<ChatMessage>(Key, Source, V => new ChatMessage(V));
        }

        public static List<ChatStamp> ParseToChatStampList(string Key, Dictionary<string, object> Source)
        {
            return ParseToList<ChatStamp>(Key, Source, V => new ChatStamp(V));
        }

        public static List<T> ParseToList<T>(string Key, Dictionary<string, object> Source, Func<Dictionary<string, object>, T> Create)
        {
            // A null source yields null rather than throwing.
            if (Source == null)
                return null;
            object value;
            // TryGetValue avoids an exception when the key is absent, and any value that is not a
            // List<object> (for example a string or an array) also falls through to null.
            if (Source.TryGetValue(Key, out value) && value is List<object>)
            {
                List<T> list = new List<T>();
                foreach (var v in (value as List<object>))
                    list.Add(Create((Dictionary<string, object>)v));
                return list;
            }
            return null;
        }

        /// <summary>
        /// As an iterator, nothing runs until the result is enumerated. It does none of
        /// ParseToList's checks, so the key must exist and hold a list of dictionaries.
        /// </summary>
        public static IEnumerable<long> ParseToDeletedId(string Key, Dictionary<string, object> Source)
        {
            foreach (var v1 in (Source[Key] as List<object>))
            {
                var v2 = v1 as Dictionary<string, object>;
                // Unboxing needs a boxed long exactly: an "id" stored as a boxed int throws
                // InvalidCastException.
                yield return (long)v2["id"];
            }
        }


    }
}
