/*
 * Wraps network and master-data listener interfaces in small classes that forward each callback to
 * delegate fields, so callers can pass lambdas instead of implementing the interfaces. In the shop
 * and common classes, each interface callback goes through private helpers. These skip a null
 * delegate, run the delegate inside a try block that drops any exception, and then fire OnEnded,
 * so OnEnded follows both the success path and the failure path. ListenerTemplate moves that
 * success-then-ended and fail-then-ended order into a base class. The parsed-list classes each
 * pass one list straight to OnGot with no try block, so an exception thrown there reaches whoever
 * raised the callback.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using Model;
using Model.Master;
using WebSocketSharp;

namespace Network
{
	public partial class RequestHelper
	{
		public static partial class Listeners
		{
			public partial class SelectSaveData : SelectSaveDataListener.IEventListener
			{
				/// <summary>
				/// Fires the completion handler if one is set. The empty catch drops any exception
				/// it throws, so the code that called this helper carries on as if the handler had
				/// returned normally.
				/// </summary>
				private void CallOnEnded()
				{
					// Invoking a null delegate would throw NullReferenceException, so an
					// unassigned handler is simply skipped.
					if(OnEnded != null)
					{
						try
						{
							OnEnded();
						}
						catch {}
					}
				}
			}
			/// <summary>
			/// Turns the two outcomes of the currency-list request into delegate calls: either
			/// OnSucceeded or OnFailed runs, and OnEnded runs after whichever one fired.
			/// </summary>
			public class ShopGetCurrencyList : ShopGetCurrencyListListener.IEventListener
			{
						/// <summary>
						/// Receives the parsed response on success. It may be left null, in which
						/// case the response is ignored.
						/// </summary>
						public System.Action<ShopGetCurrencyListResponse> OnSucceeded;
						/// <summary>
						/// Receives the error code string exactly as the failure callback delivered
						/// it.
						/// </summary>
						public System.Action<string> OnFailed;
						/// <summary>
						/// Runs after either outcome. It suits cleanup that must happen whether the
						/// request worked or not, such as hiding a loading indicator.
						/// </summary>
						public System.Action OnEnded;
						/// <summary>
						/// Explicit interface implementation, so it can only be reached through a
						/// ShopGetCurrencyListListener.IEventListener reference. The success
						/// handler is called before OnEnded, so by the time OnEnded runs, any state
						/// set in OnSucceeded is already in place.
						/// </summary>
						void ShopGetCurrencyListListener.IEventListener.OnShopGetCurrencyList(ShopGetCurrencyListResponse response)
						{
							CallOnSucceeded(response);
							CallOnEnded();
						}
						/// <summary>
						/// Mirrors the success path: OnFailed first, then OnEnded. Because
						/// CallOnFailed swallows exceptions, OnEnded still runs even if the failure
						/// handler throws.
						/// </summary>
						void ShopGetCurrencyListListener.IEventListener.OnShopGetCurrencyListFailed(string errorCode)
						{
							CallOnFailed(errorCode);
							CallOnEnded();
						}
						/// <summary>
						/// An exception from OnSucceeded is discarded here rather than passed up. A
						/// faulty handler therefore cannot stop OnEnded from running, but the
						/// exception also never shows up in the calling code.
						/// </summary>
						private void CallOnSucceeded(ShopGetCurrencyListResponse response)
						{
							if(OnSucceeded != null)
							{
								try
								{
									OnSucceeded(response);
								}
								catch {}
							}
						}
						/// <summary>
						/// Same guard-and-swallow pattern as CallOnSucceeded, applied to the error
						/// code.
						/// </summary>
						private void CallOnFailed(string errorCode)
						{
							if(OnFailed != null)
							{
								try
								{
									OnFailed(errorCode);
								}
								catch {}
							}
						}
						/// <summary>
						/// Last step of both interface callbacks. A throwing OnEnded handler is
						/// silenced just like the other two.
						/// </summary>
						private void CallOnEnded()
						{
							if(OnEnded != null)
							{
								try
								{
									OnEnded();
								}
								catch {}
							}
						}
			}
			/// <summary>
			/// Same layout as ShopGetCurrencyList, but for the currency purchase response. The
			/// order is still: outcome handler, then OnEnded.
			/// </summary>
			public class ShopBuyCurrency : ShopBuyCurrencyListener.IEventListener
			{
						public System.Action<ShopBuyCurrencyResponse> OnSucceeded;
						public System.Action<string> OnFailed;
						public System.Action OnEnded;
						/// <summary>
						/// Success path: OnSucceeded receives the purchase response, then OnEnded
						/// fires.
						/// </summary>
						void ShopBuyCurrencyListener.IEventListener.OnShopBuyCurrency(ShopBuyCurrencyResponse response)
						{
							CallOnSucceeded(response);
							CallOnEnded();
						}
						/// <summary>
						/// Failure path: the error code goes to OnFailed, then OnEnded fires.
						/// </summary>
						void ShopBuyCurrencyListener.IEventListener.OnShopBuyCurrencyFailed(string errorCode)
						{
							CallOnFailed(errorCode);
							CallOnEnded();
						}
						/// <summary>
						/// Null-checked call whose exception is dropped, so the OnEnded call that
						/// follows in OnShopBuyCurrency is always reached.
						/// </summary>
						private void CallOnSucceeded(ShopBuyCurrencyResponse response)
						{
							if(OnSucceeded != null)
							{
								try
								{
									OnSucceeded(response);
								}
								catch {}
							}
						}
						private void CallOnFailed(string errorCode)
						{
							if(OnFailed != null)
							{
								try
								{
									OnFailed(errorCode);
								}
								catch {}
							}
						}
						private void CallOnEnded()
						{
							if(OnEnded != null)
							{
								try
								{
									OnEnded();
								}
								catch {}
							}
						}
			}
			/// <summary>
			/// Listener for the age confirmation request. It keeps the same three delegates and the
			/// same success/failure-then-ended order as the two shop listeners above.
			/// </summary>
			public class ShopConfirmAge : ShopConfirmAgeListener.IEventListener
			{
						public System.Action<ShopConfirmAgeResponse> OnSucceeded;
						public System.Action<string> OnFailed;
						public System.Action OnEnded;
						/// <summary>
						/// OnSucceeded, then OnEnded. Either delegate may be null without affecting
						/// the other.
						/// </summary>
						void ShopConfirmAgeListener.IEventListener.OnShopConfirmAge(ShopConfirmAgeResponse response)
						{
							CallOnSucceeded(response);
							CallOnEnded();
						}
						/// <summary>
						/// OnFailed, then OnEnded. With only OnEnded assigned, a failure still
						/// reports completion.
						/// </summary>
						void ShopConfirmAgeListener.IEventListener.OnShopConfirmAgeFailed(string errorCode)
						{
							CallOnFailed(errorCode);
							CallOnEnded();
						}
						private void CallOnSucceeded(ShopConfirmAgeResponse response)
						{
							if(OnSucceeded != null)
							{
								try
								{
									OnSucceeded(response);
								}
								catch {}
							}
						}
						private void CallOnFailed(string errorCode)
						{
							if(OnFailed != null)
							{
								try
								{
									OnFailed(errorCode);
								}
								catch {}
							}
						}
						private void CallOnEnded()
						{
							if(OnEnded != null)
							{
								try
								{
									OnEnded();
								}
								catch {}
							}
						}
			}
			/// <summary>
			/// Base class that holds the call order shared by the newer listeners. A derived class
			/// only has to supply storage for the three delegates and route its interface methods
			/// to Success or Fail. TResponse is constrained to ResponseBase, so only response types
			/// derived from it can be used here.
			/// </summary>
			public abstract class ListenerTemplate<TResponse> where TResponse : ResponseBase
			{
				/// <summary>
				/// Declared abstract so that each derived class provides the backing property. The
				/// helpers below read the delegate through this property each time they run.
				/// </summary>
				public abstract System.Action<TResponse> OnSucceeded { get; set; }
				public abstract System.Action<string> OnFailed { get; set; }
				public abstract System.Action OnEnded{ get; set; }

				/// <summary>
				/// Virtual, so a subclass can override it. An override that skips the base call
				/// also skips OnEnded, which breaks the guarantee that completion is reported.
				/// </summary>
				protected virtual void Success(TResponse response)
				{
					CallOnSucceeded(response);
					CallOnEnded();
				}
				/// <summary>
				/// Failure counterpart of Success, with the same order: OnFailed with the result
				/// code, then OnEnded.
				/// </summary>
				protected virtual void Fail(string resultCode)
				{
					CallOnFailed(resultCode);
					CallOnEnded();
				}
				/// <summary>
				/// Private, so subclasses can only reach the guarded invocation through Success.
				/// Any exception from the handler is dropped.
				/// </summary>
				private void CallOnSucceeded(TResponse response)
				{
					if (OnSucceeded != null)
					{
						try
						{
							OnSucceeded(response);
						}
						catch { }
					}
				}
				private void CallOnFailed(string resultCode)
				{
					if(OnFailed != null)
					{
						try
						{
							OnFailed(resultCode);
						}
						catch {}
					}
				}
				/// <summary>
				/// Shared final step of Success and Fail. The empty catch keeps a throwing
				/// completion handler from escaping into the code that raised the callback.
				/// </summary>
				private void CallOnEnded()
				{
					if(OnEnded != null)
					{
						try
						{
							OnEnded();
						}
						catch {}
					}
				}
			}

			/// <summary>
			/// Gets all of its dispatch logic from ListenerTemplate. The auto-properties give the
			/// abstract delegate properties real storage, and each interface callback makes a
			/// single call into the base class.
			/// </summary>
			public sealed class ShopGetDeveloperPayload : ListenerTemplate<ShopGetDeveloperPayloadResponse>, ShopGetDeveloperPayloadListener.IEventListener
			{
				public override System.Action<ShopGetDeveloperPayloadResponse> OnSucceeded { get; set; }
				public override System.Action<string> OnFailed { get; set; }
				public override System.Action OnEnded { get; set; }

				/// <summary>
				/// Delegates to Success, which calls OnSucceeded and then OnEnded.
				/// </summary>
				void ShopGetDeveloperPayloadListener.IEventListener.OnShopGetDeveloperPayload(ShopGetDeveloperPayloadResponse response)
				{
					Success(response);
				}
				/// <summary>
				/// Delegates to Fail, which calls OnFailed with the result code and then OnEnded.
				/// </summary>
				void ShopGetDeveloperPayloadListener.IEventListener.OnShopGetDeveloperPayloadFailed(string resultCode)
				{
					Fail(resultCode);
				}
			}

			/// <summary>
			/// Second ListenerTemplate subclass, built the same way as ShopGetDeveloperPayload but
			/// bound to the master update date request.
			/// </summary>
			public sealed class CommonGetMasterUpdateDate : ListenerTemplate<CommonGetMasterUpdateDateResponse>, CommonGetMasterUpdateDateListener.IEventListener
			{
				public override System.Action<CommonGetMasterUpdateDateResponse> OnSucceeded { get; set; }
				public override System.Action<string> OnFailed { get; set; }
				public override System.Action OnEnded { get; set; }

				/// <summary>
				/// The response is passed unchanged to the base Success method.
				/// </summary>
				void CommonGetMasterUpdateDateListener.IEventListener.OnCommonGetMasterUpdateDate(CommonGetMasterUpdateDateResponse response)
				{
					Success(response);
				}
				/// <summary>
				/// The result code is passed unchanged to the base Fail method.
				/// </summary>
				void CommonGetMasterUpdateDateListener.IEventListener.OnCommonGetMasterUpdateDateFailed(string resultCode)
				{
					Fail(resultCode);
				}
			}

			
			/// <summary>
			/// Forwards the parsed achievement list to OnGot. Unlike the shop listeners, it has no
			/// failure or completion delegate and no try block.
			/// </summary>
			public class Achievement : IGetParsedAchievementListListener
			{
				/// <summary>
				/// Public field, so it can be set after construction or replaced before the
				/// callback arrives. Whatever value it holds when the list comes in is the one that
				/// gets called.
				/// </summary>
				public System.Action<List<ParsedAchievement>> OnGot;

				/// <summary>
				/// Leaves OnGot null. Until it is assigned, an incoming list is ignored.
				/// </summary>
				public Achievement() { }
				/// <summary>
				/// Stores the callback at construction, for example new Achievement(list =&gt;
				/// ...), so a single expression creates the listener.
				/// </summary>
				public Achievement(System.Action<List<ParsedAchievement>> OnGot)
				{
					this.OnGot = OnGot;
				}
				/// <summary>
				/// Passes the list reference it received straight to OnGot. An empty or null list
				/// is forwarded as is, because nothing checks it, and an exception from OnGot
				/// propagates to the caller.
				/// </summary>
				void IGetParsedAchievementListListener.OnGetParsedAchievementList (List<ParsedAchievement> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Same single-callback adapter, for the achievement reward list.
			/// </summary>
			public class AchievementReward : IGetParsedAchievementRewardListListener
			{
				public System.Action<List<ParsedAchievementReward>> OnGot;

				public AchievementReward() { }
				public AchievementReward(System.Action<List<ParsedAchievementReward>> OnGot)
				{
					this.OnGot = OnGot;
				}
				/// <summary>
				/// Without a try block, a throwing OnGot handler stops this method and passes the
				/// exception upward.
				/// </summary>
				void IGetParsedAchievementRewardListListener.OnGetParsedAchievementRewardList (List<ParsedAchievementReward> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the parsed ArenaQuest list. The parameterless constructor leaves it
			/// inert until OnGot is set.
			/// </summary>
			public class ArenaQuest : IGetParsedArenaQuestListListener
			{
				public System.Action<List<ParsedArenaQuest>> OnGot;

				public ArenaQuest() { }
				public ArenaQuest(System.Action<List<ParsedArenaQuest>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaQuestListListener.OnGetParsedArenaQuestList (List<ParsedArenaQuest> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Passes the ArenaQuestDropRate list to OnGot unchanged.
			/// </summary>
			public class ArenaQuestDropRate : IGetParsedArenaQuestDropRateListListener
			{
				public System.Action<List<ParsedArenaQuestDropRate>> OnGot;

				public ArenaQuestDropRate() { }
				public ArenaQuestDropRate(System.Action<List<ParsedArenaQuestDropRate>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaQuestDropRateListListener.OnGetParsedArenaQuestDropRateList (List<ParsedArenaQuestDropRate> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaQuestParty list.
			/// </summary>
			public class ArenaQuestParty : IGetParsedArenaQuestPartyListListener
			{
				public System.Action<List<ParsedArenaQuestParty>> OnGot;

				public ArenaQuestParty() { }
				public ArenaQuestParty(System.Action<List<ParsedArenaQuestParty>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaQuestPartyListListener.OnGetParsedArenaQuestPartyList (List<ParsedArenaQuestParty> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaQuestPartyLevel list. Its null-check-then-invoke behavior
			/// matches Achievement.
			/// </summary>
			public class ArenaQuestPartyLevel : IGetParsedArenaQuestPartyLevelListListener
			{
				public System.Action<List<ParsedArenaQuestPartyLevel>> OnGot;

				public ArenaQuestPartyLevel() { }
				public ArenaQuestPartyLevel(System.Action<List<ParsedArenaQuestPartyLevel>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaQuestPartyLevelListListener.OnGetParsedArenaQuestPartyLevelList (List<ParsedArenaQuestPartyLevel> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the ArenaRank list to OnGot when a handler is present.
			/// </summary>
			public class ArenaRank : IGetParsedArenaRankListListener
			{
				public System.Action<List<ParsedArenaRank>> OnGot;

				public ArenaRank() { }
				public ArenaRank(System.Action<List<ParsedArenaRank>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaRankListListener.OnGetParsedArenaRankList (List<ParsedArenaRank> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaReward list.
			/// </summary>
			public class ArenaReward : IGetParsedArenaRewardListListener
			{
				public System.Action<List<ParsedArenaReward>> OnGot;

				public ArenaReward() { }
				public ArenaReward(System.Action<List<ParsedArenaReward>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaRewardListListener.OnGetParsedArenaRewardList (List<ParsedArenaReward> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaRewardDetail list.
			/// </summary>
			public class ArenaRewardDetail : IGetParsedArenaRewardDetailListListener
			{
				public System.Action<List<ParsedArenaRewardDetail>> OnGot;

				public ArenaRewardDetail() { }
				public ArenaRewardDetail(System.Action<List<ParsedArenaRewardDetail>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaRewardDetailListListener.OnGetParsedArenaRewardDetailList (List<ParsedArenaRewardDetail> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the ArenaSeason list. Assigning OnGot after construction has the same
			/// effect as passing it to the constructor.
			/// </summary>
			public class ArenaSeason : IGetParsedArenaSeasonListListener
			{
				public System.Action<List<ParsedArenaSeason>> OnGot;

				public ArenaSeason() { }
				public ArenaSeason(System.Action<List<ParsedArenaSeason>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaSeasonListListener.OnGetParsedArenaSeasonList (List<ParsedArenaSeason> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaSeasonGroup list.
			/// </summary>
			public class ArenaSeasonGroup : IGetParsedArenaSeasonGroupListListener
			{
				public System.Action<List<ParsedArenaSeasonGroup>> OnGot;

				public ArenaSeasonGroup() { }
				public ArenaSeasonGroup(System.Action<List<ParsedArenaSeasonGroup>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaSeasonGroupListListener.OnGetParsedArenaSeasonGroupList (List<ParsedArenaSeasonGroup> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the ArenaWinningBonus list.
			/// </summary>
			public class ArenaWinningBonus : IGetParsedArenaWinningBonusListListener
			{
				public System.Action<List<ParsedArenaWinningBonus>> OnGot;

				public ArenaWinningBonus() { }
				public ArenaWinningBonus(System.Action<List<ParsedArenaWinningBonus>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedArenaWinningBonusListListener.OnGetParsedArenaWinningBonusList (List<ParsedArenaWinningBonus> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Passes the AssetbundleVersion list on to OnGot.
			/// </summary>
			public class AssetbundleVersion : IGetParsedAssetbundleVersionListListener
			{
				public System.Action<List<ParsedAssetbundleVersion>> OnGot;

				public AssetbundleVersion() { }
				public AssetbundleVersion(System.Action<List<ParsedAssetbundleVersion>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedAssetbundleVersionListListener.OnGetParsedAssetbundleVersionList (List<ParsedAssetbundleVersion> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Named Attribute, so inside this scope it hides System.Attribute. Code in Listeners
			/// that means the framework type has to qualify it.
			/// </summary>
			public class Attribute : IGetParsedAttributeListListener
			{
				public System.Action<List<ParsedAttribute>> OnGot;

				public Attribute() { }
				public Attribute(System.Action<List<ParsedAttribute>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedAttributeListListener.OnGetParsedAttributeList (List<ParsedAttribute> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the Barter list.
			/// </summary>
			public class Barter : IGetParsedBarterListListener
			{
				public System.Action<List<ParsedBarter>> OnGot;

				public Barter() { }
				public Barter(System.Action<List<ParsedBarter>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBarterListListener.OnGetParsedBarterList (List<ParsedBarter> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the BarterDemand list.
			/// </summary>
			public class BarterDemand : IGetParsedBarterDemandListListener
			{
				public System.Action<List<ParsedBarterDemand>> OnGot;

				public BarterDemand() { }
				public BarterDemand(System.Action<List<ParsedBarterDemand>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBarterDemandListListener.OnGetParsedBarterDemandList (List<ParsedBarterDemand> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the BarterMaterial list.
			/// </summary>
			public class BarterMaterial : IGetParsedBarterMaterialListListener
			{
				public System.Action<List<ParsedBarterMaterial>> OnGot;

				public BarterMaterial() { }
				public BarterMaterial(System.Action<List<ParsedBarterMaterial>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBarterMaterialListListener.OnGetParsedBarterMaterialList (List<ParsedBarterMaterial> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the BattlePrize list.
			/// </summary>
			public class BattlePrize : IGetParsedBattlePrizeListListener
			{
				public System.Action<List<ParsedBattlePrize>> OnGot;

				public BattlePrize() { }
				public BattlePrize(System.Action<List<ParsedBattlePrize>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBattlePrizeListListener.OnGetParsedBattlePrizeList (List<ParsedBattlePrize> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the BattlePrizeDetail list.
			/// </summary>
			public class BattlePrizeDetail : IGetParsedBattlePrizeDetailListListener
			{
				public System.Action<List<ParsedBattlePrizeDetail>> OnGot;

				public BattlePrizeDetail() { }
				public BattlePrizeDetail(System.Action<List<ParsedBattlePrizeDetail>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBattlePrizeDetailListListener.OnGetParsedBattlePrizeDetailList (List<ParsedBattlePrizeDetail> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the BeginnerProvision list.
			/// </summary>
			public class BeginnerProvision : IGetParsedBeginnerProvisionListListener
			{
				public System.Action<List<ParsedBeginnerProvision>> OnGot;

				public BeginnerProvision() { }
				public BeginnerProvision(System.Action<List<ParsedBeginnerProvision>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBeginnerProvisionListListener.OnGetParsedBeginnerProvisionList (List<ParsedBeginnerProvision> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the Boost list to OnGot.
			/// </summary>
			public class Boost : IGetParsedBoostListListener
			{
				public System.Action<List<ParsedBoost>> OnGot;

				public Boost() { }
				public Boost(System.Action<List<ParsedBoost>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBoostListListener.OnGetParsedBoostList (List<ParsedBoost> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the BoostEvent list.
			/// </summary>
			public class BoostEvent : IGetParsedBoostEventListListener
			{
				public System.Action<List<ParsedBoostEvent>> OnGot;

				public BoostEvent() { }
				public BoostEvent(System.Action<List<ParsedBoostEvent>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedBoostEventListListener.OnGetParsedBoostEventList (List<ParsedBoostEvent> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the parsed character list. Like the other OnGot adapters, it reports no
			/// failure or completion.
			/// </summary>
			public class Character : IGetParsedCharacterListListener
			{
				public System.Action<List<ParsedCharacter>> OnGot;

				public Character() { }
				public Character(System.Action<List<ParsedCharacter>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterListListener.OnGetParsedCharacterList (List<ParsedCharacter> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterCreateReference list.
			/// </summary>
			public class CharacterCreateReference : IGetParsedCharacterCreateReferenceListListener
			{
				public System.Action<List<ParsedCharacterCreateReference>> OnGot;

				public CharacterCreateReference() { }
				public CharacterCreateReference(System.Action<List<ParsedCharacterCreateReference>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterCreateReferenceListListener.OnGetParsedCharacterCreateReferenceList (List<ParsedCharacterCreateReference> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterCrosstalk list.
			/// </summary>
			public class CharacterCrosstalk : IGetParsedCharacterCrosstalkListListener
			{
				public System.Action<List<ParsedCharacterCrosstalk>> OnGot;

				public CharacterCrosstalk() { }
				public CharacterCrosstalk(System.Action<List<ParsedCharacterCrosstalk>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterCrosstalkListListener.OnGetParsedCharacterCrosstalkList (List<ParsedCharacterCrosstalk> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterCrosstalkCondition list.
			/// </summary>
			public class CharacterCrosstalkCondition : IGetParsedCharacterCrosstalkConditionListListener
			{
				public System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot;

				public CharacterCrosstalkCondition() { }
				public CharacterCrosstalkCondition(System.Action<List<ParsedCharacterCrosstalkCondition>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterCrosstalkConditionListListener.OnGetParsedCharacterCrosstalkConditionList (List<ParsedCharacterCrosstalkCondition> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterEvolution list.
			/// </summary>
			public class CharacterEvolution : IGetParsedCharacterEvolutionListListener
			{
				public System.Action<List<ParsedCharacterEvolution>> OnGot;

				public CharacterEvolution() { }
				public CharacterEvolution(System.Action<List<ParsedCharacterEvolution>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterEvolutionListListener.OnGetParsedCharacterEvolutionList (List<ParsedCharacterEvolution> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the CharacterExp list.
			/// </summary>
			public class CharacterExp : IGetParsedCharacterExpListListener
			{
				public System.Action<List<ParsedCharacterExp>> OnGot;

				public CharacterExp() { }
				public CharacterExp(System.Action<List<ParsedCharacterExp>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterExpListListener.OnGetParsedCharacterExpList (List<ParsedCharacterExp> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterForm list.
			/// </summary>
			public class CharacterForm : IGetParsedCharacterFormListListener
			{
				public System.Action<List<ParsedCharacterForm>> OnGot;

				public CharacterForm() { }
				public CharacterForm(System.Action<List<ParsedCharacterForm>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterFormListListener.OnGetParsedCharacterFormList (List<ParsedCharacterForm> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterFriendlyExp list.
			/// </summary>
			public class CharacterFriendlyExp : IGetParsedCharacterFriendlyExpListListener
			{
				public System.Action<List<ParsedCharacterFriendlyExp>> OnGot;

				public CharacterFriendlyExp() { }
				public CharacterFriendlyExp(System.Action<List<ParsedCharacterFriendlyExp>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterFriendlyExpListListener.OnGetParsedCharacterFriendlyExpList (List<ParsedCharacterFriendlyExp> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterFriendlyQuest list.
			/// </summary>
			public class CharacterFriendlyQuest : IGetParsedCharacterFriendlyQuestListListener
			{
				public System.Action<List<ParsedCharacterFriendlyQuest>> OnGot;

				public CharacterFriendlyQuest() { }
				public CharacterFriendlyQuest(System.Action<List<ParsedCharacterFriendlyQuest>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterFriendlyQuestListListener.OnGetParsedCharacterFriendlyQuestList (List<ParsedCharacterFriendlyQuest> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterLiking list.
			/// </summary>
			public class CharacterLiking : IGetParsedCharacterLikingListListener
			{
				public System.Action<List<ParsedCharacterLiking>> OnGot;

				public CharacterLiking() { }
				public CharacterLiking(System.Action<List<ParsedCharacterLiking>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterLikingListListener.OnGetParsedCharacterLikingList (List<ParsedCharacterLiking> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterLikingWords list.
			/// </summary>
			public class CharacterLikingWords : IGetParsedCharacterLikingWordsListListener
			{
				public System.Action<List<ParsedCharacterLikingWords>> OnGot;

				public CharacterLikingWords() { }
				public CharacterLikingWords(System.Action<List<ParsedCharacterLikingWords>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterLikingWordsListListener.OnGetParsedCharacterLikingWordsList (List<ParsedCharacterLikingWords> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Forwards the CharacterMaxLevel list.
			/// </summary>
			public class CharacterMaxLevel : IGetParsedCharacterMaxLevelListListener
			{
				public System.Action<List<ParsedCharacterMaxLevel>> OnGot;

				public CharacterMaxLevel() { }
				public CharacterMaxLevel(System.Action<List<ParsedCharacterMaxLevel>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterMaxLevelListListener.OnGetParsedCharacterMaxLevelList (List<ParsedCharacterMaxLevel> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterModel list.
			/// </summary>
			public class CharacterModel : IGetParsedCharacterModelListListener
			{
				public System.Action<List<ParsedCharacterModel>> OnGot;

				public CharacterModel() { }
				public CharacterModel(System.Action<List<ParsedCharacterModel>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterModelListListener.OnGetParsedCharacterModelList (List<ParsedCharacterModel> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterSkill list.
			/// </summary>
			public class CharacterSkill : IGetParsedCharacterSkillListListener
			{
				public System.Action<List<ParsedCharacterSkill>> OnGot;

				public CharacterSkill() { }
				public CharacterSkill(System.Action<List<ParsedCharacterSkill>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterSkillListListener.OnGetParsedCharacterSkillList (List<ParsedCharacterSkill> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Adapter for the CharacterVoice list.
			/// </summary>
			public class CharacterVoice : IGetParsedCharacterVoiceListListener
			{
				public System.Action<List<ParsedCharacterVoice>> OnGot;

				public CharacterVoice() { }
				public CharacterVoice(System.Action<List<ParsedCharacterVoice>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedCharacterVoiceListListener.OnGetParsedCharacterVoiceList (List<ParsedCharacterVoice> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}

			/// <summary>
			/// Last of the OnGot adapters, forwarding the ChatStamp list. A null OnGot means the
			/// list is dropped without any error.
			/// </summary>
			public class ChatStamp : IGetParsedChatStampListListener
			{
				public System.Action<List<ParsedChatStamp>> OnGot;

				public ChatStamp() { }
				public ChatStamp(System.Action<List<ParsedChatStamp>> OnGot)
				{
					this.OnGot = OnGot;
				}
				void IGetParsedChatStampListListener.OnGetParsedChatStampList (List<ParsedChatStamp> List)
				{
					if(OnGot != null)
					{
						OnGot(List);
						}
				}
			}
		}
	}
}
