/*
 * Describes requests for master data and passes the fetched results back to the caller. Each
 * Orders class is one request. It holds a typed OnGot callback, an optional IdList of long ids,
 * and a fixed ModelType tag. The tag is exposed through IOrder, so code that sees only the
 * interface can still tell which table a request is for. Each GotEvents class pairs one such order
 * with an OnCompleted action. When its OnGot receives a parsed list, it first hands the list to
 * the order's callback, if one is set, and then invokes OnCompleted. Each step sits in its own try
 * block with an empty catch, so no exception leaves OnGot.
 */
using System;
using System.Collections.Generic;

namespace Network
{
	public partial class RequestHelper
	{
		public static partial class Orders
		{
			/// <summary>
			/// Request for ParsedTutorialProvision records: OnGot is the caller's result callback,
			/// IdList the optional ids, and ModelType the fixed tag.
			/// </summary>
			public class TutorialProvision : IOrder
			{
				/// <summary>
				/// チュートリアル提供報酬マスターデータを取得します
				/// </summary>
				public Action<List<Model.Master.ParsedTutorialProvision>> OnGot;

				/// <summary>
				/// Stays null unless a constructor receives a non-null id sequence. Both fields are
				/// public, so they can also be set after construction.
				/// </summary>
				public IEnumerable<long> IdList;

				/// <summary>
				/// Leaves OnGot and IdList null. An object initializer can fill them in afterwards.
				/// </summary>
				public TutorialProvision() { }
				/// <summary>
				/// Sets only the callback, so IdList stays null.
				/// </summary>
				public TutorialProvision(
					Action<List<Model.Master.ParsedTutorialProvision>> OnGot
				)
				{
					this.OnGot = OnGot;
				}

				/// <summary>
				/// String-id overload: each string goes through
				/// ModelsUtil.ModelsHelper.StringToInt64, so IdList holds long values whichever
				/// overload is used. What happens on a non-numeric string depends on that helper.
				/// </summary>
				public TutorialProvision(
					Action<List<Model.Master.ParsedTutorialProvision>> OnGot,
					IEnumerable<string> IdList
				)
				{
					this.OnGot = OnGot;

					// A null sequence skips the conversion and leaves IdList null, the same state
					// as the callback-only constructor.
					if (IdList != null)
					{
						this.IdList = ModelsUtil.ModelsHelper.StringToInt64(IdList);
					}
				}

				/// <summary>
				/// Long-id overload: the sequence reference is stored as is, so later changes to
				/// the caller's collection show through IdList.
				/// </summary>
				public TutorialProvision(
					Action<List<Model.Master.ParsedTutorialProvision>> OnGot,
					IEnumerable<long> IdList
				)
				{
					this.OnGot = OnGot;

					if (IdList != null)
					{
						this.IdList = IdList;
					}
				}

				/// <summary>
				/// Returns a constant, so every instance reports ModelType.TutorialProvision
				/// whatever its fields hold.
				/// </summary>
				public ModelType ModelType { get { return ModelType.TutorialProvision; } }
			}

			/// <summary>
			/// Same shape as TutorialProvision, but the callback takes ParsedVipRankExp records and
			/// the tag is ModelType.VipRankExp.
			/// </summary>
			public class VipRankExp : IOrder
			{
				/// <summary>
				/// VIPランク経験値マスターデータを取得します
				/// </summary>
				public Action<List<Model.Master.ParsedVipRankExp>> OnGot;

				/// <summary>
				/// Null unless a constructor receives a non-null sequence. A null argument is
				/// ignored rather than stored.
				/// </summary>
				public IEnumerable<long> IdList;

				public VipRankExp() { }
				public VipRankExp(
					Action<List<Model.Master.ParsedVipRankExp>> OnGot
				)
				{
					this.OnGot = OnGot;
				}

				/// <summary>
				/// Strings are converted to long through ModelsUtil.ModelsHelper.StringToInt64
				/// before storing. A null sequence leaves IdList null.
				/// </summary>
				public VipRankExp(
					Action<List<Model.Master.ParsedVipRankExp>> OnGot,
					IEnumerable<string> IdList
				)
				{
					this.OnGot = OnGot;

					if (IdList != null)
					{
						this.IdList = ModelsUtil.ModelsHelper.StringToInt64(IdList);
					}
				}

				/// <summary>
				/// Stores the caller's sequence reference directly, with no conversion.
				/// </summary>
				public VipRankExp(
					Action<List<Model.Master.ParsedVipRankExp>> OnGot,
					IEnumerable<long> IdList
				)
				{
					this.OnGot = OnGot;

					if (IdList != null)
					{
						this.IdList = IdList;
					}
				}

				/// <summary>
				/// Constant tag that identifies this request through IOrder.
				/// </summary>
				public ModelType ModelType { get { return ModelType.VipRankExp; } }
			}

			/// <summary>
			/// Same shape again, for ParsedVipRankReward records tagged ModelType.VipRankReward.
			/// </summary>
			public class VipRankReward : IOrder
			{
				/// <summary>
				/// VIPランク報酬マスターデータを取得します
				/// </summary>
				public Action<List<Model.Master.ParsedVipRankReward>> OnGot;

				/// <summary>
				/// Null unless a non-null id sequence reaches a constructor.
				/// </summary>
				public IEnumerable<long> IdList;

				public VipRankReward() { }
				public VipRankReward(
					Action<List<Model.Master.ParsedVipRankReward>> OnGot
				)
				{
					this.OnGot = OnGot;
				}

				/// <summary>
				/// Converts string ids to long through the shared helper. The null check keeps the
				/// helper from being called with null.
				/// </summary>
				public VipRankReward(
					Action<List<Model.Master.ParsedVipRankReward>> OnGot,
					IEnumerable<string> IdList
				)
				{
					this.OnGot = OnGot;

					if (IdList != null)
					{
						this.IdList = ModelsUtil.ModelsHelper.StringToInt64(IdList);
					}
				}

				/// <summary>
				/// Keeps the given long sequence by reference.
				/// </summary>
				public VipRankReward(
					Action<List<Model.Master.ParsedVipRankReward>> OnGot,
					IEnumerable<long> IdList
				)
				{
					this.OnGot = OnGot;

					if (IdList != null)
					{
						this.IdList = IdList;
					}
				}

				/// <summary>
				/// Constant tag, independent of the instance's fields.
				/// </summary>
				public ModelType ModelType { get { return ModelType.VipRankReward; } }
			}

			/// <summary>
			/// Common type for the order classes. ModelType is its only member, so the callback and
			/// ids can be reached only through the concrete class.
			/// </summary>
			public interface IOrder
			{
				ModelType ModelType { get; }
			}

			/// <summary>
			/// No member has an explicit value, so each number is its position counted from zero:
			/// Achievement is 0, AchievementReward is 1 and ArenaQuest is 2. Inserting or
			/// reordering members shifts every later number. That matters wherever the values are
			/// stored or compared as integers; adding at the end keeps existing numbers.
			/// </summary>
			public enum ModelType
			{
				Achievement,
				AchievementReward,
				ArenaQuest,
				ArenaQuestDropRate,
				ArenaQuestParty,
				ArenaQuestPartyLevel,
				ArenaRank,
				ArenaReward,
				ArenaRewardDetail,
				ArenaSeason,
				ArenaSeasonGroup,
				ArenaWinningBonus,
				AssetbundleVersion,
				Attribute,
				Barter,
				BarterDemand,
				BarterMaterial,
				BattlePrize,
				BattlePrizeDetail,
				BeginnerProvision,
				Boost,
				BoostEvent,
				Character,
				CharacterCreateReference,
				CharacterCrosstalk,
				CharacterCrosstalkCondition,
				CharacterEvolution,
				CharacterExp,
				CharacterForm,
				CharacterFriendlyExp,
				CharacterFriendlyQuest,
				CharacterLiking,
				CharacterLikingWords,
				CharacterMaxLevel,
				CharacterModel,
				CharacterSkill,
				CharacterVoice,
				ChatStamp,
				ClientVersion,
				ColorCategory,
				ConstantProperty,
				DataDrain,
				DataDrainDrop,
				DrainTree,
				DrainTreeCondition,
				DrainTreeKey,
				Enemy,
				EnemyAction,
				EnemyCondition,
				EnemyDrop,
				EnemyExp,
				EnemyPattern,
				EnemyPatternSequence,
				EnemySkill,
				Equipment,
				EquipmentExp,
				EquipmentOption,
				Event,
				EventPoint,
				Gasha,
				GashaCountReset,
				GashaDischargeGroup,
				GashaExtraReward,
				GashaPackage,
				GashaSale,
				Gift,
				GuideMessage,
				GuideVoice,
				HomeObject,
				Information,
				InformationGift,
				Item,
				ItemBatchProgress,
				ItemCategory,
				ItemSet,
				Job,
				LoginBonus,
				LoginBonusGroup,
				LoginBonusWords,
				MasterUpdateDate,
				Message,
				MinigameReward,
				NaviVoice,
				PremiumMember,
				PremiumMemberDailyBonus,
				Quest,
				QuestCategory,
				QuestGroup,
				QuestMission,
				QuestOrder,
				QuestResultRank,
				QuestReward,
				QuestScene,
				QuestSceneDropChance,
				QuestWave,
				QuestWaveEnemy,
				QuestWaveEnemyDrop,
				RankExp,
				Ranking,
				RankingReward,
				RankingRewardDetail,
				RegisterBonus,
				Resist,
				ResistGroup,
				ResultCode,
				ShopCountReset,
				ShopCurrency,
				ShopProduct,
				Skill,
				SkillEffect,
				Title,
				TownFindMaterial,
				Tutorial,
				TutorialProvision,
				VipRankExp,
				VipRankReward,
				/// <summary>
				/// Sits after VipRankReward, outside the alphabetical run above it. Moving it up
				/// into order would change its number and those of the members it passes.
				/// </summary>
				QuestRanking,
			}

		}

		private static partial class GotEvents
		{
			/// <summary>
			/// クエストからもらったデータを次の処理に受け渡す部分です
			/// </summary>

			public class Achievement
			{
				/// <summary>
				/// Named with the Orders prefix because inside GotEvents the bare name Achievement
				/// means this wrapper. Must be assigned before OnGot runs. If it is null, reading
				/// Order.OnGot throws a NullReferenceException that the empty catch swallows, so
				/// the callback is skipped but OnCompleted still runs.
				/// </summary>
				public Orders.Achievement Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				/// <summary>
				/// Forwards the same list object it receives, unchanged. An empty list or a null
				/// list is passed through as well, and OnCompleted runs in every case.
				/// </summary>
				public void OnGot(List<Model.Master.ParsedAchievement> List)
				{
					// A separate try, so a callback that throws cannot stop OnCompleted from
					// running. The exception is discarded without logging.
					try
					{
						// A null callback is allowed: the list is then dropped and only
						// OnCompleted runs.
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					// OnCompleted is not checked for null. If it is unset, the
					// NullReferenceException is swallowed here and the call has no effect.
					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Passes ParsedAchievementReward lists to Orders.AchievementReward's callback, then
			/// runs OnCompleted. Each step's exceptions are discarded separately.
			/// </summary>
			public class AchievementReward
			{
				public Orders.AchievementReward Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedAchievementReward> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Same relay for ParsedArenaQuest. The callback runs first and OnCompleted second,
			/// even if the callback throws.
			/// </summary>
			public class ArenaQuest
			{
				public Orders.ArenaQuest Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaQuest> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedArenaQuestDropRate lists. Both Order and OnCompleted need to be set
			/// before OnGot, or the affected step silently does nothing.
			/// </summary>
			public class ArenaQuestDropRate
			{
				public Orders.ArenaQuestDropRate Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaQuestDropRate> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedArenaQuestParty lists to the matching order's callback, then signals
			/// completion.
			/// </summary>
			public class ArenaQuestParty
			{
				public Orders.ArenaQuestParty Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaQuestParty> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedArenaQuestPartyLevel relay. A null Order.OnGot only skips delivery; completion
			/// still fires.
			/// </summary>
			public class ArenaQuestPartyLevel
			{
				public Orders.ArenaQuestPartyLevel Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaQuestPartyLevel> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedArenaRank lists. Exceptions from either step never reach the caller of
			/// OnGot.
			/// </summary>
			public class ArenaRank
			{
				public Orders.ArenaRank Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaRank> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedArenaReward relay with the same callback-then-OnCompleted order.
			/// </summary>
			public class ArenaReward
			{
				public Orders.ArenaReward Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaReward> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedArenaRewardDetail lists. The list reference is passed on as received.
			/// </summary>
			public class ArenaRewardDetail
			{
				public Orders.ArenaRewardDetail Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaRewardDetail> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedArenaSeason relay. An empty list still reaches the callback, and OnCompleted
			/// still runs.
			/// </summary>
			public class ArenaSeason
			{
				public Orders.ArenaSeason Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaSeason> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedArenaSeasonGroup lists, then invokes OnCompleted.
			/// </summary>
			public class ArenaSeasonGroup
			{
				public Orders.ArenaSeasonGroup Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaSeasonGroup> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedArenaWinningBonus relay. Each of the two steps swallows its own exceptions.
			/// </summary>
			public class ArenaWinningBonus
			{
				public Orders.ArenaWinningBonus Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedArenaWinningBonus> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedAssetbundleVersion lists to Orders.AssetbundleVersion's callback, then
			/// runs OnCompleted.
			/// </summary>
			public class AssetbundleVersion
			{
				public Orders.AssetbundleVersion Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedAssetbundleVersion> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedAttribute lists. Inside GotEvents the simple name Attribute refers to
			/// this class, not System.Attribute.
			/// </summary>
			public class Attribute
			{
				public Orders.Attribute Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedAttribute> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedBarter relay, with completion run after delivery.
			/// </summary>
			public class Barter
			{
				public Orders.Barter Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBarter> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedBarterDemand lists. An unset Order makes delivery fail quietly, but
			/// completion still happens.
			/// </summary>
			public class BarterDemand
			{
				public Orders.BarterDemand Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBarterDemand> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedBarterMaterial relay with the same two guarded steps.
			/// </summary>
			public class BarterMaterial
			{
				public Orders.BarterMaterial Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBarterMaterial> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedBattlePrize lists, then runs OnCompleted regardless of callback
			/// failures.
			/// </summary>
			public class BattlePrize
			{
				public Orders.BattlePrize Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBattlePrize> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedBattlePrizeDetail relay, callback first and OnCompleted second.
			/// </summary>
			public class BattlePrizeDetail
			{
				public Orders.BattlePrizeDetail Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBattlePrizeDetail> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedBeginnerProvision lists to the matching order.
			/// </summary>
			public class BeginnerProvision
			{
				public Orders.BeginnerProvision Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBeginnerProvision> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedBoost relay. A null callback means only OnCompleted runs.
			/// </summary>
			public class Boost
			{
				public Orders.Boost Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBoost> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedBoostEvent lists. Neither step lets an exception escape.
			/// </summary>
			public class BoostEvent
			{
				public Orders.BoostEvent Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedBoostEvent> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacter relay. Orders.Character is named with its prefix because inside
			/// GotEvents the bare name means this wrapper.
			/// </summary>
			public class Character
			{
				public Orders.Character Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacter> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterCreateReference lists, then signals completion.
			/// </summary>
			public class CharacterCreateReference
			{
				public Orders.CharacterCreateReference Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterCreateReference> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterCrosstalk relay with separately guarded steps.
			/// </summary>
			public class CharacterCrosstalk
			{
				public Orders.CharacterCrosstalk Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterCrosstalk> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterCrosstalkCondition lists. OnCompleted runs even if delivery
			/// throws.
			/// </summary>
			public class CharacterCrosstalkCondition
			{
				public Orders.CharacterCrosstalkCondition Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterCrosstalkCondition> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterEvolution relay, forwarding the list unchanged.
			/// </summary>
			public class CharacterEvolution
			{
				public Orders.CharacterEvolution Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterEvolution> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterExp lists, then runs OnCompleted.
			/// </summary>
			public class CharacterExp
			{
				public Orders.CharacterExp Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterExp> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterForm relay. A null list is forwarded as is.
			/// </summary>
			public class CharacterForm
			{
				public Orders.CharacterForm Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterForm> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterFriendlyExp lists to the matching order's callback.
			/// </summary>
			public class CharacterFriendlyExp
			{
				public Orders.CharacterFriendlyExp Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterFriendlyExp> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterFriendlyQuest relay with the same order of steps.
			/// </summary>
			public class CharacterFriendlyQuest
			{
				public Orders.CharacterFriendlyQuest Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterFriendlyQuest> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterLiking lists. Failures in either step are swallowed.
			/// </summary>
			public class CharacterLiking
			{
				public Orders.CharacterLiking Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterLiking> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterLikingWords relay, callback then completion.
			/// </summary>
			public class CharacterLikingWords
			{
				public Orders.CharacterLikingWords Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterLikingWords> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterMaxLevel lists, then invokes OnCompleted.
			/// </summary>
			public class CharacterMaxLevel
			{
				public Orders.CharacterMaxLevel Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterMaxLevel> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterModel relay. Order must be assigned first for delivery to happen.
			/// </summary>
			public class CharacterModel
			{
				public Orders.CharacterModel Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterModel> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedCharacterSkill lists to Orders.CharacterSkill's callback.
			/// </summary>
			public class CharacterSkill
			{
				public Orders.CharacterSkill Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterSkill> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedCharacterVoice relay with separately guarded steps.
			/// </summary>
			public class CharacterVoice
			{
				public Orders.CharacterVoice Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedCharacterVoice> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedChatStamp lists, then signals completion.
			/// </summary>
			public class ChatStamp
			{
				public Orders.ChatStamp Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedChatStamp> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedClientVersion relay. Completion runs whether or not a callback is set.
			/// </summary>
			public class ClientVersion
			{
				public Orders.ClientVersion Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedClientVersion> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedColorCategory lists to the matching order.
			/// </summary>
			public class ColorCategory
			{
				public Orders.ColorCategory Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedColorCategory> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedConstantProperty relay, forwarding the same list object.
			/// </summary>
			public class ConstantProperty
			{
				public Orders.ConstantProperty Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedConstantProperty> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedDataDrain lists, then runs OnCompleted.
			/// </summary>
			public class DataDrain
			{
				public Orders.DataDrain Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedDataDrain> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedDataDrainDrop relay. Exceptions in delivery do not block completion.
			/// </summary>
			public class DataDrainDrop
			{
				public Orders.DataDrainDrop Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedDataDrainDrop> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedDrainTree lists to Orders.DrainTree's callback.
			/// </summary>
			public class DrainTree
			{
				public Orders.DrainTree Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedDrainTree> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedDrainTreeCondition relay with the same guarded pair of calls.
			/// </summary>
			public class DrainTreeCondition
			{
				public Orders.DrainTreeCondition Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedDrainTreeCondition> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedDrainTreeKey lists, then invokes OnCompleted.
			/// </summary>
			public class DrainTreeKey
			{
				public Orders.DrainTreeKey Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedDrainTreeKey> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedEnemy relay. Inside GotEvents the name Enemy means this wrapper, hence
			/// Orders.Enemy for the request.
			/// </summary>
			public class Enemy
			{
				public Orders.Enemy Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedEnemy> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedEnemyAction lists. Neither step lets an exception escape.
			/// </summary>
			public class EnemyAction
			{
				public Orders.EnemyAction Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedEnemyAction> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// ParsedEnemyCondition relay, callback first and completion second.
			/// </summary>
			public class EnemyCondition
			{
				public Orders.EnemyCondition Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedEnemyCondition> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			/// <summary>
			/// Relays ParsedEnemyDrop lists to the matching order, then runs OnCompleted.
			/// </summary>
			public class EnemyDrop
			{
				public Orders.EnemyDrop Order;

				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;

				public void OnGot(List<Model.Master.ParsedEnemyDrop> List)
				{
					try
					{
						if (Order.OnGot != null)
						{
							Order.OnGot(List);
						}
					}
					catch
					{ }

					try
					{
						OnCompleted();
					}
					catch
					{ }
				}
			}
			public partial class EnemyExp
			{
				/// <summary>
				/// The Orders.EnemyExp request tied to this wrapper. It is a public field, so
				/// whoever creates the wrapper assigns it along with OnCompleted.
				/// </summary>
				public Orders.EnemyExp Order;


				/// <summary>
				/// 上限件数分取得していた場合の処理
				/// </summary>
				public Action OnCompleted;
			}
		}
	}
}
