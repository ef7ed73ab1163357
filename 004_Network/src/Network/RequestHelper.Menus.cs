/*
 * Covers quest, ranking, special present, character skill and jukebox data. Two server requests
 * are sent by wrapping the caller's interface listener in the request's own listener class. The
 * Ver2 fetches use the per-table Tables singletons. The column lookups build OR conditions and
 * query Database directly, through GetParsedByColumn or, for skills, a condition list of their
 * own. The Listeners relays turn listener interfaces into OnGot delegates. The Orders describe a
 * table for LoadMaster through their ModelType, OnGot and IdList.
 */
using System;
using System.Collections.Generic;
using Model.Master;
using UnityLibs;

namespace Network
{
    public partial class RequestHelper
    {
        public static void TakeQuestRankingReward(
            TakeQuestRankingRewardListener.IEventListener listener,
            string questRankingId,
            params RequestOption[] options)
        {
            // The ranking id is passed as a string, untouched, along with the options.
            TakeQuestRankingRewardRequest.send(new TakeQuestRankingRewardListener(listener), questRankingId, options);
        }

        public static void EndSpecialPresent(
            EndSpecialPresentListener.IEventListener listener,
            string itemId,
            string itemCount,
            string userCharacterId,
            string successFlg,
            params RequestOption[] options)
        {
            // All four values reach the request as the caller's strings, successFlg included;
            // nothing is converted or checked here.
            EndSpecialPresentRequest.send(new EndSpecialPresentListener(listener), itemId, itemCount, userCharacterId, successFlg, options);
        }

        // The numeric-ID fetches below follow the Ver2 pattern: the table's cached Get, with the
        // result passed on only while the listener still exists (all rows for a null list).
        public static void GetParsedQuestBoostListVer2(IGetParsedQuestBoostListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            // The check runs inside the callback, so it reflects the listener's state when the
            // rows arrive.
            Tables.QuestBoost.Instance.Get(idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestBoostList(result);
            }, options);
        }

        public static void GetParsedQuestExemptionListVer2(IGetParsedQuestExemptionListListener listener, IEnumerable<long> questExemptionIds, params RequestOption[] options)
        {
            // Same pattern; only the parameter name differs.
            Tables.QuestExemption.Instance.Get(questExemptionIds, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestExemptionList(result);
            }, options);
        }

        public static void GetParsedQuestListVer2(IGetParsedQuestListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Quest.Instance.Get(idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestList(result);
            }, options);
        }

        public static void GetParsedQuestRankingListVer2(IGetParsedQuestRankingListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.QuestRanking.Instance.Get(idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestRankingList(result);
            }, options);
        }

        public static void GetParsedQuestRankingRewardListVer2(IGetParsedQuestRankingRewardListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.QuestRankingReward.Instance.Get(idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestRankingRewardList(result);
            }, options);
        }

        public static void GetParsedQuestRankingRankCategoryListVer2(IGetParsedQuestRankingRankCategoryListListener listener, IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.QuestRankingRankCategory.Instance.Get(idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedQuestRankingRankCategoryList(result);
            }, options);
        }

        /// <summary>
        /// Rows whose column equals one of the values (every row for a null list), parsed; a
        /// destroyed listener gets nothing. Conditions are joined with OR.
        /// </summary>
        private static void GetParsedByColumn<TModel, TParsed>(string column, IEnumerable<string> valueList, Func<TModel, TParsed> parse, object listener, Action<List<TParsed>> onGot)
            where TModel : UnityLibs.IModel, new()
        {
            // Null conditions mean no filter; only a non-null valueList narrows the query.
            Column[] conditions = null;
            if (valueList != null)
            {
                var columns = new List<Column>();
                foreach (var value in valueList)
                {
                    // Every value becomes an equality on the given column joined by OR. For
                    // example, quest_ranking_id with "3" and "8" asks for rows where
                    // quest_ranking_id is 3 or 8.
                    columns.Add(new Column(column, value, Column.ConditionType.Eq, Column.ConjuctionType.Or));
                }
                conditions = columns.ToArray();
            }
            // The query result is converted with parse through ConvertAll, one parsed item per row
            // in result order.
            Database.Instance.getList<TModel>((result) =>
            {
                // listener serves only this check; delivery goes through onGot, which callers
                // usually bind to the listener's own method.
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    onGot(result.ConvertAll(new Converter<TModel, TParsed>(parse)));
                }
            }, conditions);
        }

        public static void GetParsedQuestRankingRewardByQuestRankingId(IGetParsedQuestRankingRewardListListener listener, List<string> idList)
        {
            // The listener's method is bound as a method group here, so a null listener makes this
            // call throw before any query runs.
            GetParsedByColumn<QuestRankingReward, ParsedQuestRankingReward>("quest_ranking_id", idList, model => new ParsedQuestRankingReward(model), listener, listener.OnGetParsedQuestRankingRewardList);
        }

        public static void GetParsedQuestRankingRewardDetailByQuestRankingRewardId(IGetParsedQuestRankingRewardDetailListListener listener, List<string> idList)
        {
            // Filters on quest_ranking_reward_id; the same null-listener rule applies.
            GetParsedByColumn<QuestRankingRewardDetail, ParsedQuestRankingRewardDetail>("quest_ranking_reward_id", idList, model => new ParsedQuestRankingRewardDetail(model), listener, listener.OnGetParsedQuestRankingRewardDetailList);
        }

        /// <summary>The rank categories of the given rankings, handed to onGot.</summary>
        public static void GetParsedQuestRankingRankCategoryByQuestRankingId(List<long> idList, Action<List<ParsedQuestRankingRankCategory>> onGot)
        {
            // Listener is passed as null, leaving onGot as the only receiver. Ids become decimal
            // strings (42 becomes "42"), and a null idList stays null so no filter is applied.
            GetParsedByColumn<QuestRankingRankCategory, ParsedQuestRankingRankCategory>("quest_ranking_id", idList == null ? null : idList.ConvertAll(id => id.ToString()), model => new ParsedQuestRankingRankCategory(model), null, onGot);
        }

        /// <summary>The character skills of the given forms or of the given characters.</summary>
        public static void GetParsedCharacterSkillList(IGetParsedCharacterSkillListListener listener, List<string> characterFormIdList, List<string> characterIdList)
        {
            // Both lists must be non-null, since ForEach is called on each directly.
            var conditions = new List<Column>();
            // Form ids and character ids share one OR chain, so a skill matching any listed form
            // or any listed character is returned.
            characterFormIdList.ForEach(id => conditions.Add(new Column("character_form_id", id, Column.ConditionType.Eq, Column.ConjuctionType.Or)));
            characterIdList.ForEach(id => conditions.Add(new Column("character_id", id, Column.ConditionType.Eq, Column.ConjuctionType.Or)));
            // The empty list is delivered during this call, without touching the database.
            if (conditions.Count == 0)
            {
                // No ids asks for no rows, not for every row.
                if (!Utils.Methods.IsDestroyedObject(listener)) listener.OnGetParsedCharacterSkillList(new List<ParsedCharacterSkill>());
                return;
            }
            // Conversion and the destroyed check happen in the callback, as in GetParsedByColumn.
            Database.Instance.getList<CharacterSkill>((result) =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedCharacterSkillList(result.ConvertAll(model => new ParsedCharacterSkill(model)));
                }
            }, conditions.ToArray());
        }

        public static void GetParsedCharacterSkillListByCharacterFormIdOrCharacterId(IGetParsedCharacterSkillListListener listener, IEnumerable<long> characterFormIdList, IEnumerable<long> characterIdList)
        {
            // Both enumerables are copied and stringified; a null one throws, because the List
            // constructor rejects null.
            GetParsedCharacterSkillList(listener, new List<long>(characterFormIdList).ConvertAll(id => id.ToString()), new List<long>(characterIdList).ConvertAll(id => id.ToString()));
        }

        public static void GetParsedCharacterSkillByCharacterFormIdVer2(IGetParsedCharacterSkillListListener listener, IEnumerable<long> characterFormIdList)
        {
            // An empty character list leaves only form ids as conditions; an empty form list then
            // delivers the empty result without a query.
            GetParsedCharacterSkillList(listener, new List<long>(characterFormIdList).ConvertAll(id => id.ToString()), new List<string>());
        }

        /// <summary>Every jukebox track (the table is read whole; idList picks some of them).</summary>
        public static void GetParsedJukeboxListVer2(IGetParsedJukeboxListListener listener, IEnumerable<long> idList = null)
        {
            // Ids become strings that filter the id column; for example, 1 and 2 give id = 1 OR id
            // = 2.
            GetParsedByColumn<Jukebox, ParsedJukebox>("id", idList == null ? null : new List<long>(idList).ConvertAll(id => id.ToString()), model =>
            {
                // ParsedJukebox is filled through Parse rather than a constructor, with a fresh
                // instance per row.
                var parsed = new ParsedJukebox();
                parsed.Parse(model);
                return parsed;
            }, listener, listener.OnGetParsedJukeboxList);
        }

        public static partial class Listeners
        {
            /// <summary>
            /// The quest and jukebox relays below pass the list to OnGot as received; a null OnGot
            /// drops it.
            /// </summary>
            public class QuestExemption : IGetParsedQuestExemptionListListener
            {
                /// <summary>
                /// Each relay exposes OnGot as a public field, so it can be set after the
                /// parameterless constructor as well.
                /// </summary>
                public Action<List<ParsedQuestExemption>> OnGot;
                public QuestExemption() { }
                public QuestExemption(Action<List<ParsedQuestExemption>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedQuestExemptionListListener.OnGetParsedQuestExemptionList(List<ParsedQuestExemption> List) { if (OnGot != null) OnGot(List); }
            }

            public class QuestRankingReward : IGetParsedQuestRankingRewardListListener
            {
                public Action<List<ParsedQuestRankingReward>> OnGot;
                public QuestRankingReward() { }
                public QuestRankingReward(Action<List<ParsedQuestRankingReward>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedQuestRankingRewardListListener.OnGetParsedQuestRankingRewardList(List<ParsedQuestRankingReward> List) { if (OnGot != null) OnGot(List); }
            }

            public class QuestRankingRankCategory : IGetParsedQuestRankingRankCategoryListListener
            {
                public Action<List<ParsedQuestRankingRankCategory>> OnGot;
                public QuestRankingRankCategory() { }
                public QuestRankingRankCategory(Action<List<ParsedQuestRankingRankCategory>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedQuestRankingRankCategoryListListener.OnGetParsedQuestRankingRankCategoryList(List<ParsedQuestRankingRankCategory> List) { if (OnGot != null) OnGot(List); }
            }

            public class QuestRankingRewardDetail : IGetParsedQuestRankingRewardDetailListListener
            {
                public Action<List<ParsedQuestRankingRewardDetail>> OnGot;
                public QuestRankingRewardDetail() { }
                public QuestRankingRewardDetail(Action<List<ParsedQuestRankingRewardDetail>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedQuestRankingRewardDetailListListener.OnGetParsedQuestRankingRewardDetailList(List<ParsedQuestRankingRewardDetail> List) { if (OnGot != null) OnGot(List); }
            }

            public class QuestScene : IGetParsedQuestSceneListListener
            {
                public Action<List<ParsedQuestScene>> OnGot;
                public QuestScene() { }
                public QuestScene(Action<List<ParsedQuestScene>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedQuestSceneListListener.OnGetParsedQuestSceneList(List<ParsedQuestScene> List) { if (OnGot != null) OnGot(List); }
            }

            /// <summary>
            /// Shop currency lists are relayed the same way: a null OnGot drops them.
            /// </summary>
            public class ShopCurrency : IGetParsedShopCurrencyListListener
            {
                public Action<List<ParsedShopCurrency>> OnGot;
                public ShopCurrency() { }
                public ShopCurrency(Action<List<ParsedShopCurrency>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedShopCurrencyListListener.OnGetParsedShopCurrencyList(List<ParsedShopCurrency> List) { if (OnGot != null) OnGot(List); }
            }

            public class Jukebox : IGetParsedJukeboxListListener
            {
                public Action<List<ParsedJukebox>> OnGot;
                public Jukebox() { }
                public Jukebox(Action<List<ParsedJukebox>> OnGot) { this.OnGot = OnGot; }
                void IGetParsedJukeboxListListener.OnGetParsedJukeboxList(List<ParsedJukebox> List) { if (OnGot != null) OnGot(List); }
            }
        }

        public static partial class Orders
        {
            /// <summary>
            /// Orders of the Item and QuestRanking tables, in the shape of the other orders.
            /// </summary>
            public class Item : IOrder
            {
                /// <summary>
                /// OnGot and IdList must stay public fields with exactly these names, because
                /// LoadMaster reads them by reflection. OnGot's element type must also match the
                /// table that LoadMaster picks from ModelType.
                /// </summary>
                public Action<List<ParsedItem>> OnGot;
                public IEnumerable<long> IdList;
                public Item() { }
                public Item(Action<List<ParsedItem>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// String ids go through StringToInt64. A null list leaves IdList null, which
                /// LoadMaster treats as all rows.
                /// </summary>
                public Item(Action<List<ParsedItem>> OnGot, IEnumerable<string> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = ModelsUtil.ModelsHelper.StringToInt64(IdList); } }
                public Item(Action<List<ParsedItem>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                /// <summary>
                /// LoadMaster looks up the LinkersPack field named by ModelType.ToString(), so this
                /// enum member's name must match a field there.
                /// </summary>
                public ModelType ModelType { get { return ModelType.Item; } }
            }

            /// <summary>
            /// Same shape as Item; ModelType.QuestRanking selects the QuestRanking linker, whose
            /// element type must be ParsedQuestRanking.
            /// </summary>
            public class QuestRanking : IOrder
            {
                public Action<List<ParsedQuestRanking>> OnGot;
                public IEnumerable<long> IdList;
                public QuestRanking() { }
                public QuestRanking(Action<List<ParsedQuestRanking>> OnGot) { this.OnGot = OnGot; }
                /// <summary>
                /// String ids are converted to longs here; a null list leaves IdList null so every
                /// row is fetched.
                /// </summary>
                public QuestRanking(Action<List<ParsedQuestRanking>> OnGot, IEnumerable<string> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = ModelsUtil.ModelsHelper.StringToInt64(IdList); } }
                public QuestRanking(Action<List<ParsedQuestRanking>> OnGot, IEnumerable<long> IdList) { this.OnGot = OnGot; if (IdList != null) { this.IdList = IdList; } }
                public ModelType ModelType { get { return ModelType.QuestRanking; } }
            }
        }
    }
}
