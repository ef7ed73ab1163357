/*
 * Fetches master-data record lists by id and hands each list to a typed listener through its
 * callback method. In the first group, a string-id method converts its ids with
 * ModelsHelper.StringToInt64 and forwards them to its Ver2 twin. The Ver2 methods call Methods.Get
 * for a Parsed model type. The second group is marked Obsolete: it builds UnityLibs.Column filters
 * from string ids and queries Database.Instance.getList for a Model.Master type. Every callback
 * first asks Utils.Methods.IsDestroyedObject about the listener and, when that returns true, drops
 * the result without calling the listener.
 */
using System;
using System.Collections.Generic;
using Tables.Utils;
using Model.Master;
using ModelsUtil;

namespace Network
{
    public partial class RequestHelper
    {
        /// <summary>
        /// Requests ParsedQuestWaveEnemy records for the long ids and reports them through
        /// OnGetParsedQuestWaveEnemyList. When a caller passes no options, params supplies an empty
        /// array rather than null, and that array is forwarded as is.
        /// </summary>
        public static void GetParsedQuestWaveEnemyListVer2(IGetParsedQuestWaveEnemyListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            // The null first argument, the ids and the options reach Methods.Get unchanged. The
            // lambda captures listener, so the callback can reach it whenever Methods.Get invokes
            // it.
            Methods.Get<ParsedQuestWaveEnemy>(null, idList, result =>
            {
                // The listener can be destroyed between the request and the reply. When
                // IsDestroyedObject reports that, the result is discarded and the listener is
                // never called, so a stale receiver gets nothing.
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedQuestWaveEnemyList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id entry for ParsedQuestWave. The ids are converted to longs here, and the
        /// request itself runs in the Ver2 method, so any change to the fetch belongs there.
        /// </summary>
        public static void GetParsedQuestWaveList(IGetParsedQuestWaveListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedQuestWaveListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedQuestWave records by long id and delivers the list to
        /// OnGetParsedQuestWaveList while the listener is still alive.
        /// </summary>
        public static void GetParsedQuestWaveListVer2(IGetParsedQuestWaveListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedQuestWave>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedQuestWaveList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the string ids with StringToInt64, then hands off to the Ver2 form for
        /// ParsedRankExp.
        /// </summary>
        public static void GetParsedRankExpList(IGetParsedRankExpListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedRankExpListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedRankExp records through Methods.Get and, behind the destroyed-listener
        /// guard, delivers them to OnGetParsedRankExpList.
        /// </summary>
        public static void GetParsedRankExpListVer2(IGetParsedRankExpListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedRankExp>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedRankExpList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the string ids, then forwards them with the same listener and options to the
        /// long-id ParsedRanking request.
        /// </summary>
        public static void GetParsedRankingList(IGetParsedRankingListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedRankingListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get is typed with ParsedRanking, and the guarded callback passes its result to
        /// OnGetParsedRankingList.
        /// </summary>
        public static void GetParsedRankingListVer2(IGetParsedRankingListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedRanking>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedRankingList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id wrapper for ParsedRankingRewardDetail. The ids are converted before the Ver2
        /// call, and the listener and options are forwarded unchanged.
        /// </summary>
        public static void GetParsedRankingRewardDetailList(IGetParsedRankingRewardDetailListListener listener,
                                                            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedRankingRewardDetailListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Requests ParsedRankingRewardDetail records by long id. The result reaches
        /// OnGetParsedRankingRewardDetailList only if the listener is not destroyed.
        /// </summary>
        public static void GetParsedRankingRewardDetailListVer2(IGetParsedRankingRewardDetailListListener listener,
                                                                IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedRankingRewardDetail>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedRankingRewardDetailList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids and forwards them to the Ver2 ParsedRankingReward request.
        /// </summary>
        public static void GetParsedRankingRewardList(IGetParsedRankingRewardListListener listener,
                                                        IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedRankingRewardListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedRankingReward records and delivers them to OnGetParsedRankingRewardList
        /// behind the IsDestroyedObject check.
        /// </summary>
        public static void GetParsedRankingRewardListVer2(IGetParsedRankingRewardListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedRankingReward>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedRankingRewardList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id entry for ParsedRegisterBonus, which delegates to its Ver2 twin after
        /// conversion.
        /// </summary>
        public static void GetParsedRegisterBonusList(IGetParsedRegisterBonusListListener listener,
                                                        IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedRegisterBonusListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get for ParsedRegisterBonus. The guarded callback hands the list to
        /// OnGetParsedRegisterBonusList.
        /// </summary>
        public static void GetParsedRegisterBonusListVer2(IGetParsedRegisterBonusListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedRegisterBonus>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedRegisterBonusList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids, then forwards them to the long-id ParsedResistGroup request.
        /// </summary>
        public static void GetParsedResistGroupList(IGetParsedResistGroupListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedResistGroupListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedResistGroup records by long id and passes them to
        /// OnGetParsedResistGroupList while the listener survives.
        /// </summary>
        public static void GetParsedResistGroupListVer2(IGetParsedResistGroupListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedResistGroup>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedResistGroupList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id wrapper for ParsedResist. The same listener and options flow through to the
        /// Ver2 method.
        /// </summary>
        public static void GetParsedResistList(IGetParsedResistListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedResistListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Requests ParsedResist records. OnGetParsedResistList is skipped once IsDestroyedObject
        /// reports the listener gone.
        /// </summary>
        public static void GetParsedResistListVer2(IGetParsedResistListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedResist>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedResistList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids, then hands off to the Ver2 ParsedResultCode request.
        /// </summary>
        public static void GetParsedResultCodeList(IGetParsedResultCodeListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedResultCodeListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedResultCode records by long id and delivers them to
        /// OnGetParsedResultCodeList behind the destroyed-listener guard.
        /// </summary>
        public static void GetParsedResultCodeListVer2(IGetParsedResultCodeListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedResultCode>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedResultCodeList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id entry for ParsedShopCountReset, which forwards the converted ids to its Ver2
        /// twin.
        /// </summary>
        public static void GetParsedShopCountResetList(IGetParsedShopCountResetListListener listener,
                                                        IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedShopCountResetListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get for ParsedShopCountReset, with the result routed to
        /// OnGetParsedShopCountResetList when the listener is alive.
        /// </summary>
        public static void GetParsedShopCountResetListVer2(IGetParsedShopCountResetListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedShopCountReset>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedShopCountResetList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids and delegates to the Ver2 ParsedShopCurrency request.
        /// </summary>
        public static void GetParsedShopCurrencyList(IGetParsedShopCurrencyListListener listener,
                                                        IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedShopCurrencyListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Requests ParsedShopCurrency records by long id. The guarded callback calls
        /// OnGetParsedShopCurrencyList.
        /// </summary>
        public static void GetParsedShopCurrencyListVer2(IGetParsedShopCurrencyListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedShopCurrency>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedShopCurrencyList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id wrapper for ParsedShopProduct that forwards to the long-id version.
        /// </summary>
        public static void GetParsedShopProductList(IGetParsedShopProductListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedShopProductListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedShopProduct records and delivers them to OnGetParsedShopProductList unless
        /// the listener is destroyed.
        /// </summary>
        public static void GetParsedShopProductListVer2(IGetParsedShopProductListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedShopProduct>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedShopProductList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids, then forwards them to the Ver2 ParsedSkillEffect request.
        /// </summary>
        public static void GetParsedSkillEffectList(IGetParsedSkillEffectListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedSkillEffectListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get typed with ParsedSkillEffect. The result reaches OnGetParsedSkillEffectList
        /// through the guard.
        /// </summary>
        public static void GetParsedSkillEffectListVer2(IGetParsedSkillEffectListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedSkillEffect>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedSkillEffectList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id entry for ParsedSkill, which delegates to its Ver2 twin.
        /// </summary>
        public static void GetParsedSkillList(IGetParsedSkillListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedSkillListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedSkill records by long id and passes them to OnGetParsedSkillList while the
        /// listener is alive.
        /// </summary>
        public static void GetParsedSkillListVer2(IGetParsedSkillListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedSkill>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedSkillList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids and forwards them to the long-id ParsedTips request.
        /// </summary>
        public static void GetParsedTipsList(IGetParsedTipsListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedTipsListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Requests ParsedTips records. OnGetParsedTipsList runs only if IsDestroyedObject returns
        /// false.
        /// </summary>
        public static void GetParsedTipsListVer2(IGetParsedTipsListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedTips>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedTipsList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id wrapper for ParsedTitle that hands off to the Ver2 method.
        /// </summary>
        public static void GetParsedTitleList(IGetParsedTitleListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedTitleListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedTitle records and delivers them to OnGetParsedTitleList behind the
        /// destroyed-listener check.
        /// </summary>
        public static void GetParsedTitleListVer2(IGetParsedTitleListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedTitle>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedTitleList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids, then forwards them to the Ver2 ParsedTownFindMaterial request.
        /// </summary>
        public static void GetParsedTownFindMaterialList(IGetParsedTownFindMaterialListListener listener,
                                                            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedTownFindMaterialListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get for ParsedTownFindMaterial, with the guarded callback calling
        /// OnGetParsedTownFindMaterialList.
        /// </summary>
        public static void GetParsedTownFindMaterialListVer2(IGetParsedTownFindMaterialListListener listener,
                                                                IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedTownFindMaterial>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedTownFindMaterialList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id entry for ParsedTutorial, which delegates to its long-id twin.
        /// </summary>
        public static void GetParsedTutorialList(IGetParsedTutorialListListener listener,
                                                IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedTutorialListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedTutorial records by long id and delivers them to OnGetParsedTutorialList
        /// if the listener survives.
        /// </summary>
        public static void GetParsedTutorialListVer2(IGetParsedTutorialListListener listener,
                                                    IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedTutorial>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedTutorialList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids and forwards them to the Ver2 ParsedTutorialProvision request.
        /// </summary>
        public static void GetParsedTutorialProvisionList(IGetParsedTutorialProvisionListListener listener,
                                                            IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedTutorialProvisionListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Requests ParsedTutorialProvision records. OnGetParsedTutorialProvisionList is skipped
        /// for a destroyed listener.
        /// </summary>
        public static void GetParsedTutorialProvisionListVer2(IGetParsedTutorialProvisionListListener listener,
                                                                IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedTutorialProvision>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedTutorialProvisionList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// String-id wrapper for ParsedVipRankExp that forwards to its Ver2 twin.
        /// </summary>
        public static void GetParsedVipRankExpList(IGetParsedVipRankExpListListener listener,
                                                    IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedVipRankExpListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Fetches ParsedVipRankExp records and passes them to OnGetParsedVipRankExpList behind the
        /// guard.
        /// </summary>
        public static void GetParsedVipRankExpListVer2(IGetParsedVipRankExpListListener listener,
                                                        IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedVipRankExp>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedVipRankExpList(result);
                }
            }, options);
        }
        
        /// <summary>
        /// Converts the ids, then delegates to the long-id ParsedVipRankReward request.
        /// </summary>
        public static void GetParsedVipRankRewardList(IGetParsedVipRankRewardListListener listener,
                                                        IEnumerable<string> idList, params RequestOption[] options)
        {
            GetParsedVipRankRewardListVer2(listener, ModelsHelper.StringToInt64(idList), options);
        }
        
        /// <summary>
        /// Methods.Get for ParsedVipRankReward. The result reaches OnGetParsedVipRankRewardList
        /// only while the listener is alive.
        /// </summary>
        public static void GetParsedVipRankRewardListVer2(IGetParsedVipRankRewardListListener listener,
                                                            IEnumerable<long> idList, params RequestOption[] options)
        {
            Methods.Get<ParsedVipRankReward>(null, idList, result =>
            {
                if (!Utils.Methods.IsDestroyedObject(listener))
                {
                    listener.OnGetParsedVipRankRewardList(result);
                }
            }, options);
        }
		
        /// <summary>
        /// The Obsolete message names GetParsedAchievementList as the replacement, and the compiler
        /// warns at each call site. This method queries Model.Master.Achievement rows through
        /// Database.Instance.getList with an id filter built from idList. Unlike the Parsed
        /// methods, it takes no options and keeps the ids as strings.
        /// </summary>
        [Obsolete("GetParsedAchievementList を使用してください")]
		public static void GetAchievementList(IGetAchievementListListener listener, List<string> idList)
		{
			// Stays null when idList is null, and that null is what getList then receives as its
			// filter argument.
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				// The array gets one slot per id, so an empty idList yields a zero-length array
				// rather than null.
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					// Each id becomes a column on the field "id" with ConditionType.Eq and
					// ConjuctionType.Or. For ids "3" and "7" the array holds two columns, one per
					// value, in list order. Duplicate ids produce duplicate columns.
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			// The lambda's declared parameter type fixes which model list the callback accepts,
			// here List<Model.Master.Achievement>.
			Database.Instance.getList((List<Model.Master.Achievement> result) => {
				// A destroyed listener is skipped, so the fetched rows are dropped without notice.
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetAchievementList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedAchievementRewardList. This method builds the same
        /// per-id Eq/Or column filter and queries AchievementReward rows.
        /// </summary>
        [Obsolete("GetParsedAchievementRewardList を使用してください")]
		public static void GetAchievementRewardList(IGetAchievementRewardListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					// Each id becomes one column; a null idList leaves the filter null.
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.AchievementReward> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetAchievementRewardList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaQuestDropRateList. This method filters
        /// ArenaQuestDropRate rows by the string ids in the same way.
        /// </summary>
        [Obsolete("GetParsedArenaQuestDropRateList を使用してください")]
		public static void GetArenaQuestDropRateList(IGetArenaQuestDropRateListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			// The rows reach OnGetArenaQuestDropRateList only if the listener is not destroyed.
			Database.Instance.getList((List<Model.Master.ArenaQuestDropRate> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaQuestDropRateList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaQuestList. This method queries ArenaQuest rows
        /// with one Eq/Or id column per entry.
        /// </summary>
        [Obsolete("GetParsedArenaQuestList を使用してください")]
		public static void GetArenaQuestList(IGetArenaQuestListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaQuest> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaQuestList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaQuestPartyLevelList. It builds the same column
        /// filter for ArenaQuestPartyLevel rows.
        /// </summary>
        [Obsolete("GetParsedArenaQuestPartyLevelList を使用してください")]
		public static void GetArenaQuestPartyLevelList(IGetArenaQuestPartyLevelListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaQuestPartyLevel> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaQuestPartyLevelList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaQuestPartyList. This method queries
        /// ArenaQuestParty rows by id columns.
        /// </summary>
        [Obsolete("GetParsedArenaQuestPartyList を使用してください")]
		public static void GetArenaQuestPartyList(IGetArenaQuestPartyListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaQuestParty> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaQuestPartyList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaRankList. It queries ArenaRank rows, and a null
        /// idList passes a null filter.
        /// </summary>
        [Obsolete("GetParsedArenaRankList を使用してください")]
		public static void GetArenaRankList(IGetArenaRankListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaRank> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaRankList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaRewardDetailList. It builds per-id columns for
        /// ArenaRewardDetail rows.
        /// </summary>
        [Obsolete("GetParsedArenaRewardDetailList を使用してください")]
		public static void GetArenaRewardDetailList(IGetArenaRewardDetailListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaRewardDetail> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaRewardDetailList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaRewardList. This method queries ArenaReward rows
        /// through getList.
        /// </summary>
        [Obsolete("GetParsedArenaRewardList を使用してください")]
		public static void GetArenaRewardList(IGetArenaRewardListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaReward> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaRewardList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaSeasonGroupList. It filters ArenaSeasonGroup rows
        /// by the given ids.
        /// </summary>
        [Obsolete("GetParsedArenaSeasonGroupList を使用してください")]
		public static void GetArenaSeasonGroupList(IGetArenaSeasonGroupListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaSeasonGroup> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaSeasonGroupList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaSeasonList. This method queries ArenaSeason rows
        /// with one column per id.
        /// </summary>
        [Obsolete("GetParsedArenaSeasonList を使用してください")]
		public static void GetArenaSeasonList(IGetArenaSeasonListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			Database.Instance.getList((List<Model.Master.ArenaSeason> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaSeasonList(result);
				}
			}
			, columnList
			);
		}

        /// <summary>
        /// The attribute points to GetParsedArenaWinningBonusList. It queries ArenaWinningBonus
        /// rows the same way.
        /// </summary>
        [Obsolete("GetParsedArenaWinningBonusList を使用してください")]
		public static void GetArenaWinningBonusList(IGetArenaWinningBonusListListener listener, List<string> idList)
		{
			UnityLibs.Column[] columnList = null;
			if (idList != null)
			{
				columnList = new UnityLibs.Column[idList.Count];
				for (var i = 0; i < idList.Count; ++i)
				{
					columnList[i] = new UnityLibs.Column("id", idList[i], UnityLibs.Column.ConditionType.Eq, UnityLibs.Column.ConjuctionType.Or);
				}
			}
			// The result goes to OnGetArenaWinningBonusList behind the same destroyed-listener
			// guard as the other queries.
			Database.Instance.getList((List<Model.Master.ArenaWinningBonus> result) => {
				if (!Utils.Methods.IsDestroyedObject(listener))
				{
					listener.OnGetArenaWinningBonusList(result);
				}
			}
			, columnList
			);
		}
    }
}
