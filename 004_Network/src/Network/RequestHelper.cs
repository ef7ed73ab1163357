/*
 * Fetches master-data tables from the Model.Master namespace by id and hands each result to a
 * caller-supplied listener. Every model gets a pair of static methods: a string overload converts
 * the ids with ModelsHelper.StringToInt64 and forwards them, with the same options, to a Ver2
 * overload that takes long ids. The Ver2 overload calls the generic Tables.Utils.Methods.Get with
 * the model type and a callback. When that callback runs, it passes the result to the listener's
 * model-specific method, but only if Utils.Methods.IsDestroyedObject says the listener is not
 * destroyed. No state is shared between calls; each request carries only the listener captured by
 * its own callback.
 */
using System.Collections.Generic;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Takes achievement ids as strings and returns nothing, so the parsed achievements reach
        /// the caller only through listener.OnGetParsedAchievementList. Every string overload in
        /// this class has this shape: convert the ids, then delegate to the matching Ver2 overload.
        /// </summary>
        public static void GetParsedAchievementList(IGetParsedAchievementListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            // options is forwarded as the same array, not wrapped in a new one, because an
            // argument of type RequestOption[] binds to a params parameter in its normal form.
            // Example: GetParsedAchievementList(l, ids) with no options gives a zero-length array
            // here, and that array is what Ver2 and Get receive.
            GetParsedAchievementListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        /// <summary>
        /// Ver2 overloads take ids that are already long values, so a caller holding numeric ids
        /// can skip the string conversion and call this directly.
        /// </summary>
        public static void GetParsedAchievementListVer2(IGetParsedAchievementListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // The type argument Model.Master.ParsedAchievement is what selects the data to fetch,
            // and the first argument is null in every Get call in this class. idList is passed on
            // without being enumerated here, so when its items are read is decided by Get.
            Tables.Utils.Methods.Get<Model.Master.ParsedAchievement>(null, idList,
                result =>
                {
                    // The listener is checked when the callback runs, not when the request is
                    // made. If the listener is destroyed while the request is pending, it gets no
                    // call and the result is dropped, because this method returns nothing and has
                    // no other path back to the caller.
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // Reached only when IsDestroyedObject returns false. The result then goes
                        // to the achievement-specific method of the listener interface.
                        listener.OnGetParsedAchievementList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Does the same string-to-long hand-off as the achievement overload, but for achievement
        /// rewards, which arrive through OnGetParsedAchievementRewardList.
        /// </summary>
        public static void GetParsedAchievementRewardList(IGetParsedAchievementRewardListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedAchievementRewardListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        /// <summary>
        /// Each call builds a new closure over listener, so two calls with the same listener run
        /// independently. If both complete while the listener is alive,
        /// OnGetParsedAchievementRewardList is called twice, once with each result.
        /// </summary>
        public static void GetParsedAchievementRewardListVer2(IGetParsedAchievementRewardListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedAchievementReward>(null, idList,
                result =>
                {
                    // Nothing is checked before Get is called, so a request is still issued for a
                    // listener that is already destroyed; only the delivery is skipped.
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedAchievementRewardList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Fetches ParsedArenaQuestDropRate rows by string id through the Ver2 overload below.
        /// </summary>
        public static void GetParsedArenaQuestDropRateList(IGetParsedArenaQuestDropRateListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaQuestDropRateListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaQuestDropRateListVer2(IGetParsedArenaQuestDropRateListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // Example: GetParsedArenaQuestDropRateListVer2(l, ids, a, b) gathers the two options
            // into a new two-element array {a, b}, and Get receives that array unchanged.
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaQuestDropRate>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaQuestDropRateList(result);
                    }
                }, options);
        }

        /// <summary>
        /// The ids are converted before any request starts, and the string overload adds no
        /// callback of its own, so delivery depends entirely on the Ver2 callback.
        /// </summary>
        public static void GetParsedArenaQuestList(IGetParsedArenaQuestListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaQuestListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaQuestListVer2(IGetParsedArenaQuestListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // If options is passed as an explicit null, as in GetParsedArenaQuestListVer2(l, ids,
            // null), Get receives null rather than an empty array, because a null array argument
            // also binds in normal form. Only leaving options out produces the zero-length array.
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaQuest>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaQuestList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Requests arena quest party level rows by string id and forwards to
        /// GetParsedArenaQuestPartyLevelListVer2.
        /// </summary>
        public static void GetParsedArenaQuestPartyLevelList(IGetParsedArenaQuestPartyLevelListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaQuestPartyLevelListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaQuestPartyLevelListVer2(
            IGetParsedArenaQuestPartyLevelListListener listener, IEnumerable<long> idList,
            params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaQuestPartyLevel>(null, idList,
                result =>
                {
                    // IsDestroyedObject receives the listener through its interface type. Any
                    // object that implements IGetParsedArenaQuestPartyLevelListListener can be
                    // passed and is checked in the same way.
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaQuestPartyLevelList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Does the string-id entry for arena quest parties; the conversion result and the options
        /// array go straight to the Ver2 overload.
        /// </summary>
        public static void GetParsedArenaQuestPartyList(IGetParsedArenaQuestPartyListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaQuestPartyListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaQuestPartyListVer2(IGetParsedArenaQuestPartyListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaQuestParty>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // The listener is called with whatever object Get hands to the callback;
                        // nothing here filters or reorders it.
                        listener.OnGetParsedArenaQuestPartyList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Does the string-id entry for arena ranks.
        /// </summary>
        public static void GetParsedArenaRankList(IGetParsedArenaRankListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaRankListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaRankListVer2(IGetParsedArenaRankListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // The callback passed to Get is the only place the listener is used, so the listener
            // must stay alive until Get invokes the callback for the rank list to arrive.
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaRank>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaRankList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Arena reward details by string id, delivered to OnGetParsedArenaRewardDetailList.
        /// </summary>
        public static void GetParsedArenaRewardDetailList(IGetParsedArenaRewardDetailListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaRewardDetailListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaRewardDetailListVer2(IGetParsedArenaRewardDetailListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaRewardDetail>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaRewardDetailList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Arena rewards by string id. This is a separate table and listener from the reward
        /// details above, so each one needs its own request.
        /// </summary>
        public static void GetParsedArenaRewardList(IGetParsedArenaRewardListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaRewardListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaRewardListVer2(IGetParsedArenaRewardListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaReward>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // Each model has its own callback name, so one object can implement both
                        // the reward and the reward-detail listener interfaces and tell the two
                        // responses apart by which method is called.
                        listener.OnGetParsedArenaRewardList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Arena season groups by string id.
        /// </summary>
        public static void GetParsedArenaSeasonGroupList(IGetParsedArenaSeasonGroupListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaSeasonGroupListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaSeasonGroupListVer2(IGetParsedArenaSeasonGroupListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // Only the type argument and the listener method differ from the neighbouring Ver2
            // overloads. A new table following this pattern needs both to name the same model.
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaSeasonGroup>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaSeasonGroupList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Arena seasons by string id.
        /// </summary>
        public static void GetParsedArenaSeasonList(IGetParsedArenaSeasonListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaSeasonListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaSeasonListVer2(IGetParsedArenaSeasonListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaSeason>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaSeasonList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Arena winning bonus rows by string id.
        /// </summary>
        public static void GetParsedArenaWinningBonusList(IGetParsedArenaWinningBonusListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedArenaWinningBonusListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedArenaWinningBonusListVer2(IGetParsedArenaWinningBonusListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // Any RequestOption values given here pass through both overloads untouched, so their
            // effect depends only on how Get reads them.
            Tables.Utils.Methods.Get<Model.Master.ParsedArenaWinningBonus>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedArenaWinningBonusList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Asset bundle version rows by string id, delivered to OnGetParsedAssetbundleVersionList.
        /// </summary>
        public static void GetParsedAssetbundleVersionList(IGetParsedAssetbundleVersionListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedAssetbundleVersionListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedAssetbundleVersionListVer2(IGetParsedAssetbundleVersionListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedAssetbundleVersion>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedAssetbundleVersionList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Attribute rows by string id.
        /// </summary>
        public static void GetParsedAttributeList(IGetParsedAttributeListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedAttributeListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedAttributeListVer2(IGetParsedAttributeListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            // The null first argument and the callback-only delivery are the same as in every
            // other Ver2 overload. The attribute result is handed over only once the callback
            // fires.
            Tables.Utils.Methods.Get<Model.Master.ParsedAttribute>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedAttributeList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Barter demand rows by string id.
        /// </summary>
        public static void GetParsedBarterDemandList(IGetParsedBarterDemandListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBarterDemandListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBarterDemandListVer2(IGetParsedBarterDemandListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBarterDemand>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBarterDemandList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Barter rows by string id. Barter, barter demand and barter material are three separate
        /// requests, each with its own listener interface.
        /// </summary>
        public static void GetParsedBarterList(IGetParsedBarterListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBarterListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBarterListVer2(IGetParsedBarterListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBarter>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBarterList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Barter material rows by string id.
        /// </summary>
        public static void GetParsedBarterMaterialList(IGetParsedBarterMaterialListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBarterMaterialListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBarterMaterialListVer2(IGetParsedBarterMaterialListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBarterMaterial>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // A caller that needs barters and their materials together must issue both
                        // requests and combine the results itself, since each callback sees only
                        // its own table.
                        listener.OnGetParsedBarterMaterialList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Battle prize detail rows by string id.
        /// </summary>
        public static void GetParsedBattlePrizeDetailList(IGetParsedBattlePrizeDetailListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBattlePrizeDetailListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBattlePrizeDetailListVer2(IGetParsedBattlePrizeDetailListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBattlePrizeDetail>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBattlePrizeDetailList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Battle prize rows by string id.
        /// </summary>
        public static void GetParsedBattlePrizeList(IGetParsedBattlePrizeListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBattlePrizeListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBattlePrizeListVer2(IGetParsedBattlePrizeListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBattlePrize>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // The result is passed through as Get produced it; any empty or partial
                        // result goes to the listener in the same way as a full one.
                        listener.OnGetParsedBattlePrizeList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Beginner provision rows by string id.
        /// </summary>
        public static void GetParsedBeginnerProvisionList(IGetParsedBeginnerProvisionListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBeginnerProvisionListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBeginnerProvisionListVer2(IGetParsedBeginnerProvisionListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBeginnerProvision>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBeginnerProvisionList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Boost event rows by string id.
        /// </summary>
        public static void GetParsedBoostEventList(IGetParsedBoostEventListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBoostEventListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBoostEventListVer2(IGetParsedBoostEventListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBoostEvent>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBoostEventList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Boost rows by string id, separate from boost events.
        /// </summary>
        public static void GetParsedBoostList(IGetParsedBoostListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedBoostListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedBoostListVer2(IGetParsedBoostListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedBoost>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedBoostList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character create reference rows by string id.
        /// </summary>
        public static void GetParsedCharacterCreateReferenceList(IGetParsedCharacterCreateReferenceListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterCreateReferenceListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterCreateReferenceListVer2(
            IGetParsedCharacterCreateReferenceListListener listener, IEnumerable<long> idList,
            params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterCreateReference>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterCreateReferenceList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character crosstalk condition rows by string id. The call below is wrapped over two
        /// lines but forwards exactly like the others.
        /// </summary>
        public static void GetParsedCharacterCrosstalkConditionList(
            IGetParsedCharacterCrosstalkConditionListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterCrosstalkConditionListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options
            );
        }

        public static void GetParsedCharacterCrosstalkConditionListVer2(
            IGetParsedCharacterCrosstalkConditionListListener listener, IEnumerable<long> idList,
            params RequestOption[] options)
        {
            // The type argument ParsedCharacterCrosstalkCondition selects the condition table, not
            // the crosstalk table that the next pair requests.
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterCrosstalkCondition>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterCrosstalkConditionList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character crosstalk rows by string id.
        /// </summary>
        public static void GetParsedCharacterCrosstalkList(IGetParsedCharacterCrosstalkListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterCrosstalkListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterCrosstalkListVer2(IGetParsedCharacterCrosstalkListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterCrosstalk>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterCrosstalkList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character evolution rows by string id.
        /// </summary>
        public static void GetParsedCharacterEvolutionList(IGetParsedCharacterEvolutionListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterEvolutionListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterEvolutionListVer2(IGetParsedCharacterEvolutionListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterEvolution>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterEvolutionList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character experience rows by string id.
        /// </summary>
        public static void GetParsedCharacterExpList(IGetParsedCharacterExpListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterExpListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterExpListVer2(IGetParsedCharacterExpListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterExp>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterExpList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character form rows by string id.
        /// </summary>
        public static void GetParsedCharacterFormList(IGetParsedCharacterFormListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterFormListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterFormListVer2(IGetParsedCharacterFormListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterForm>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterFormList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character friendly-experience rows by string id.
        /// </summary>
        public static void GetParsedCharacterFriendlyExpList(IGetParsedCharacterFriendlyExpListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterFriendlyExpListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterFriendlyExpListVer2(IGetParsedCharacterFriendlyExpListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterFriendlyExp>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterFriendlyExpList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character friendly-quest rows by string id.
        /// </summary>
        public static void GetParsedCharacterFriendlyQuestList(IGetParsedCharacterFriendlyQuestListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterFriendlyQuestListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterFriendlyQuestListVer2(IGetParsedCharacterFriendlyQuestListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterFriendlyQuest>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterFriendlyQuestList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character liking rows by string id.
        /// </summary>
        public static void GetParsedCharacterLikingList(IGetParsedCharacterLikingListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterLikingListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterLikingListVer2(IGetParsedCharacterLikingListListener listener,
            IEnumerable<long> idList, params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterLiking>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        listener.OnGetParsedCharacterLikingList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character liking words rows by string id, a separate table from character liking.
        /// </summary>
        public static void GetParsedCharacterLikingWordsList(IGetParsedCharacterLikingWordsListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterLikingWordsListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }

        public static void GetParsedCharacterLikingWordsListVer2(
            IGetParsedCharacterLikingWordsListListener listener, IEnumerable<long> idList,
            params RequestOption[] options)
        {
            Tables.Utils.Methods.Get<Model.Master.ParsedCharacterLikingWords>(null, idList,
                result =>
                {
                    if (!Utils.Methods.IsDestroyedObject(listener))
                    {
                        // As in every Ver2 callback here, a destroyed listener causes a silent
                        // drop with no error raised and no retry.
                        listener.OnGetParsedCharacterLikingWordsList(result);
                    }
                }, options);
        }

        /// <summary>
        /// Character rows by string id. The converted sequence and the same options array are
        /// handed to GetParsedCharacterListVer2, and the result comes back through the listener
        /// passed here.
        /// </summary>
        public static void GetParsedCharacterList(IGetParsedCharacterListListener listener,
            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedCharacterListVer2(listener, ModelsUtil.ModelsHelper.StringToInt64(idList), options);
        }
    }
}
