/*
 * Routes master-table lookups by id to the right table, and supplies the shared async SQL path
 * that loads parsed rows. Each Get overload whose first parameter is a concrete parsed type passes
 * the id list, callback and options straight to that table's singleton. The object-typed Get falls
 * back to the generic path instead. That path builds an id filter, queues a read-locked select on
 * DBUtils.SqlAsyncProcessor, parses each returned row into a fresh T, and calls back once per row
 * and once at completion. Request options decide which loading and filter viewers are shown during
 * the query, and a completion action hides them again.
 */
using Model.Master;
using Model.Master.Interfaces;
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;
using global::Utils;

namespace Tables.Utils
{


    /// <summary>
    /// 自動生成
    /// </summary>
    public static class Methods
    {
#pragma warning disable CS1591

        /// <summary>
        /// The Dummy argument only picks this overload at compile time; its value is never read. T
        /// does not occur in any parameter, so it cannot be inferred and must be given explicitly.
        /// The body ignores T, and only its constraint is checked. ParsedAchievement is a better
        /// match than object, so a ParsedAchievement dummy selects this overload over the generic
        /// fallback further down.
        /// </summary>
        internal static void Get<T>(ParsedAchievement Dummy, IEnumerable<long> IdList, Action<List<ParsedAchievement>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // The id list, callback and options are passed through unchanged. What happens on an
            // empty list, a missing id or a null callback is therefore decided by the table
            // singleton, not here.
            Achievement.Instance.Get(IdList, OnGot, Options);
        }

        /// <summary>
        /// Every overload in this run differs from its neighbours only in the dummy's type and the
        /// singleton it calls. If a table has no such overload, calls with that table's dummy
        /// resolve to the object-typed fallback, which goes through the generic SQL path.
        /// </summary>
        internal static void Get<T>(ParsedAchievementReward Dummy, IEnumerable<long> IdList, Action<List<ParsedAchievementReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            AchievementReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaQuest Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaQuest>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaQuest.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaQuestDropRate Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaQuestDropRate>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaQuestDropRate.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaQuestParty Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaQuestParty>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaQuestParty.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaQuestPartyLevel Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaQuestPartyLevel>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaQuestPartyLevel.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaRank Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaRank>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaRank.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaReward Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaRewardDetail Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaRewardDetail>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaRewardDetail.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaSeason Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaSeason>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaSeason.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaSeasonGroup Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaSeasonGroup>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaSeasonGroup.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedArenaWinningBonus Dummy, IEnumerable<long> IdList, Action<List<ParsedArenaWinningBonus>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ArenaWinningBonus.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedAssetbundleVersion Dummy, IEnumerable<long> IdList, Action<List<ParsedAssetbundleVersion>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            AssetbundleVersion.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedAttribute Dummy, IEnumerable<long> IdList, Action<List<ParsedAttribute>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Same forwarding pattern. The id list and options reach the table singleton
            // untouched, and the callback is typed to the singleton's parsed type rather than to
            // T.
            Attribute.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBarter Dummy, IEnumerable<long> IdList, Action<List<ParsedBarter>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Barter.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBarterDemand Dummy, IEnumerable<long> IdList, Action<List<ParsedBarterDemand>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BarterDemand.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBarterMaterial Dummy, IEnumerable<long> IdList, Action<List<ParsedBarterMaterial>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BarterMaterial.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBattlePrize Dummy, IEnumerable<long> IdList, Action<List<ParsedBattlePrize>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BattlePrize.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBattlePrizeDetail Dummy, IEnumerable<long> IdList, Action<List<ParsedBattlePrizeDetail>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BattlePrizeDetail.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBeginnerProvision Dummy, IEnumerable<long> IdList, Action<List<ParsedBeginnerProvision>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BeginnerProvision.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBoost Dummy, IEnumerable<long> IdList, Action<List<ParsedBoost>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Boost.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedBoostEvent Dummy, IEnumerable<long> IdList, Action<List<ParsedBoostEvent>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            BoostEvent.Instance.Get(IdList, OnGot, Options);
        }

        /// <summary>
        /// Overloads are chosen from the static type of the dummy expression, not its runtime type.
        /// A ParsedCharacter value held in an object variable therefore reaches the fallback Get,
        /// not this overload.
        /// </summary>
        internal static void Get<T>(ParsedCharacter Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacter>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Character.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterCreateReference Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterCreateReference>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterCreateReference.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterCrosstalk Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterCrosstalk>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterCrosstalk.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterCrosstalkCondition Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterCrosstalkCondition>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterCrosstalkCondition.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterEvolution Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterEvolution>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterEvolution.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterExp Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterForm Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterForm>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterForm.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterFriendlyExp Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterFriendlyExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterFriendlyExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterFriendlyQuest Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterFriendlyQuest>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterFriendlyQuest.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterLiking Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterLiking>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterLiking.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterLikingWords Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterLikingWords>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterLikingWords.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterMaxLevel Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterMaxLevel>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterMaxLevel.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterModel Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterModel>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterModel.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterSkill Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterSkill>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterSkill.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedCharacterVoice Dummy, IEnumerable<long> IdList, Action<List<ParsedCharacterVoice>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            CharacterVoice.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedChatStamp Dummy, IEnumerable<long> IdList, Action<List<ParsedChatStamp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ChatStamp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedClientVersion Dummy, IEnumerable<long> IdList, Action<List<ParsedClientVersion>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ClientVersion.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedColorCategory Dummy, IEnumerable<long> IdList, Action<List<ParsedColorCategory>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ColorCategory.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedDataDrain Dummy, IEnumerable<long> IdList, Action<List<ParsedDataDrain>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            DataDrain.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedDataDrainDrop Dummy, IEnumerable<long> IdList, Action<List<ParsedDataDrainDrop>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            DataDrainDrop.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedDrainTree Dummy, IEnumerable<long> IdList, Action<List<ParsedDrainTree>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            DrainTree.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedDrainTreeCondition Dummy, IEnumerable<long> IdList, Action<List<ParsedDrainTreeCondition>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            DrainTreeCondition.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedDrainTreeKey Dummy, IEnumerable<long> IdList, Action<List<ParsedDrainTreeKey>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            DrainTreeKey.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemy Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemy>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // The call completes according to the Enemy singleton. This method adds no loading
            // viewer, filter or error handling of its own, unlike the generic Get path.
            Enemy.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyAction Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyAction>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyAction.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyCondition Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyCondition>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyCondition.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyDrop Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyDrop>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyDrop.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyExp Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyPattern Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyPattern>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyPattern.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemyPatternSequence Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemyPatternSequence>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemyPatternSequence.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEnemySkill Dummy, IEnumerable<long> IdList, Action<List<ParsedEnemySkill>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EnemySkill.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEquipment Dummy, IEnumerable<long> IdList, Action<List<ParsedEquipment>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Equipment.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEquipmentExp Dummy, IEnumerable<long> IdList, Action<List<ParsedEquipmentExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EquipmentExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEquipmentOption Dummy, IEnumerable<long> IdList, Action<List<ParsedEquipmentOption>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EquipmentOption.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEvent Dummy, IEnumerable<long> IdList, Action<List<ParsedEvent>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Event.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedEventPoint Dummy, IEnumerable<long> IdList, Action<List<ParsedEventPoint>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            EventPoint.Instance.Get(IdList, OnGot, Options);
        }

        /// <summary>
        /// T can be any type that meets the constraint; nothing checks it against ParsedGasha. The
        /// callback stays typed as List&lt;ParsedGasha&gt; whatever T is given.
        /// </summary>
        internal static void Get<T>(ParsedGasha Dummy, IEnumerable<long> IdList, Action<List<ParsedGasha>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Gasha.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGashaCountReset Dummy, IEnumerable<long> IdList, Action<List<ParsedGashaCountReset>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GashaCountReset.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGashaDischargeGroup Dummy, IEnumerable<long> IdList, Action<List<ParsedGashaDischargeGroup>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GashaDischargeGroup.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGashaExtraReward Dummy, IEnumerable<long> IdList, Action<List<ParsedGashaExtraReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GashaExtraReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGashaPackage Dummy, IEnumerable<long> IdList, Action<List<ParsedGashaPackage>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GashaPackage.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGashaSale Dummy, IEnumerable<long> IdList, Action<List<ParsedGashaSale>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GashaSale.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGift Dummy, IEnumerable<long> IdList, Action<List<ParsedGift>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Options arrive as a params array. A caller that passes no options produces an empty
            // array, and that array is forwarded as is.
            Gift.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGuideMessage Dummy, IEnumerable<long> IdList, Action<List<ParsedGuideMessage>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GuideMessage.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedGuideVoice Dummy, IEnumerable<long> IdList, Action<List<ParsedGuideVoice>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            GuideVoice.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedHomeObject Dummy, IEnumerable<long> IdList, Action<List<ParsedHomeObject>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            HomeObject.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedInformation Dummy, IEnumerable<long> IdList, Action<List<ParsedInformation>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Information.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedInformationGift Dummy, IEnumerable<long> IdList, Action<List<ParsedInformationGift>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            InformationGift.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedItem Dummy, IEnumerable<long> IdList, Action<List<ParsedItem>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Item.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedItemBatchProgress Dummy, IEnumerable<long> IdList, Action<List<ParsedItemBatchProgress>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ItemBatchProgress.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedItemCategory Dummy, IEnumerable<long> IdList, Action<List<ParsedItemCategory>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ItemCategory.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedItemSet Dummy, IEnumerable<long> IdList, Action<List<ParsedItemSet>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ItemSet.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedJob Dummy, IEnumerable<long> IdList, Action<List<ParsedJob>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Job.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedLoginBonus Dummy, IEnumerable<long> IdList, Action<List<ParsedLoginBonus>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            LoginBonus.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedLoginBonusGroup Dummy, IEnumerable<long> IdList, Action<List<ParsedLoginBonusGroup>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            LoginBonusGroup.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedLoginBonusWords Dummy, IEnumerable<long> IdList, Action<List<ParsedLoginBonusWords>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            LoginBonusWords.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedMasterUpdateDate Dummy, IEnumerable<long> IdList, Action<List<ParsedMasterUpdateDate>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            MasterUpdateDate.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedMessage Dummy, IEnumerable<long> IdList, Action<List<ParsedMessage>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Message.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedMinigameReward Dummy, IEnumerable<long> IdList, Action<List<ParsedMinigameReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            MinigameReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedNaviVoice Dummy, IEnumerable<long> IdList, Action<List<ParsedNaviVoice>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            NaviVoice.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedPremiumMember Dummy, IEnumerable<long> IdList, Action<List<ParsedPremiumMember>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            PremiumMember.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedPremiumMemberDailyBonus Dummy, IEnumerable<long> IdList, Action<List<ParsedPremiumMemberDailyBonus>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            PremiumMemberDailyBonus.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuest Dummy, IEnumerable<long> IdList, Action<List<ParsedQuest>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Like its neighbours, this overload returns as soon as the singleton call returns.
            // Any results arrive only through OnGot.
            Quest.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestCategory Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestCategory>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestCategory.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestGroup Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestGroup>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestGroup.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestMission Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestMission>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestMission.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestOrder Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestOrder>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestOrder.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestResultRank Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestResultRank>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestResultRank.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestReward Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestScene Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestScene>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestScene.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestSceneDropChance Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestSceneDropChance>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestSceneDropChance.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestWave Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestWave>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestWave.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestWaveEnemy Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestWaveEnemy>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestWaveEnemy.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedQuestWaveEnemyDrop Dummy, IEnumerable<long> IdList, Action<List<ParsedQuestWaveEnemyDrop>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            QuestWaveEnemyDrop.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedRankExp Dummy, IEnumerable<long> IdList, Action<List<ParsedRankExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            RankExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedRanking Dummy, IEnumerable<long> IdList, Action<List<ParsedRanking>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Ranking.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedRankingReward Dummy, IEnumerable<long> IdList, Action<List<ParsedRankingReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            RankingReward.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedRankingRewardDetail Dummy, IEnumerable<long> IdList, Action<List<ParsedRankingRewardDetail>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            RankingRewardDetail.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedRegisterBonus Dummy, IEnumerable<long> IdList, Action<List<ParsedRegisterBonus>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            RegisterBonus.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedResist Dummy, IEnumerable<long> IdList, Action<List<ParsedResist>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Resist.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedResistGroup Dummy, IEnumerable<long> IdList, Action<List<ParsedResistGroup>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ResistGroup.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedResultCode Dummy, IEnumerable<long> IdList, Action<List<ParsedResultCode>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ResultCode.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedShopCountReset Dummy, IEnumerable<long> IdList, Action<List<ParsedShopCountReset>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ShopCountReset.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedShopCurrency Dummy, IEnumerable<long> IdList, Action<List<ParsedShopCurrency>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ShopCurrency.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedShopProduct Dummy, IEnumerable<long> IdList, Action<List<ParsedShopProduct>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            ShopProduct.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedSkill Dummy, IEnumerable<long> IdList, Action<List<ParsedSkill>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Skill.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedSkillEffect Dummy, IEnumerable<long> IdList, Action<List<ParsedSkillEffect>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            SkillEffect.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedTips Dummy, IEnumerable<long> IdList, Action<List<ParsedTips>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Tips.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedTitle Dummy, IEnumerable<long> IdList, Action<List<ParsedTitle>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Title.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedTownFindMaterial Dummy, IEnumerable<long> IdList, Action<List<ParsedTownFindMaterial>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            TownFindMaterial.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedTutorial Dummy, IEnumerable<long> IdList, Action<List<ParsedTutorial>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Tutorial.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedTutorialProvision Dummy, IEnumerable<long> IdList, Action<List<ParsedTutorialProvision>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Last of the forwarding overloads in this alphabetical run; the two VipRank overloads
            // follow the generic helpers below and behave the same way.
            TutorialProvision.Instance.Get(IdList, OnGot, Options);
        }

        #region From SqlAsyncProcessor

        /// <summary>
        /// Queues one read-locked select over T's table, filtered by Where, and streams each parsed
        /// row to OnStep. OnCompleted runs from the processor's completion handler. Viewers chosen
        /// from Options are shown before the select is queued and hidden in that handler. Nothing
        /// is returned; results arrive only through the callbacks.
        /// </summary>
        internal static void Foreach<T>(List<Column> Where, Func<T, bool> OnStep, Action OnCompleted, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Collects the switchers turned on for this request, so that a single Show and a
            // single Hide cover them all.
            var viewer = new ViewerCollector();
            // Completion-time cleanup. It starts as just hiding the collected viewers and may gain
            // a position reset below.
            var ending = new Action(() => { viewer.Hide(); });
            // Options is null only when a caller passes null explicitly. Calling with no options
            // gives an empty array, which still enters this block and so shows the loading viewer
            // by default. An explicit null skips every viewer, the loading one included.
            if (Options != null)
            {
                // The loading viewer starts on and is turned off only by an option. The filter
                // starts off and is turned on only by an option.
                ViewerSwitcher nowLoading = new ViewerSwitcher(UniqueComponent<gv>.Instance.LoadingViewer, false);
                ViewerSwitcher filter = null;
                RequestOption.SetNowLoadingPosition OptionSetPosition = null;
                // Options are matched by exact runtime type, so subclasses of these option types
                // are ignored. DisableNowLoading wins wherever it appears. The last
                // SetNowLoadingPosition is kept, and so is the last of EnableFilter or
                // EnableInvisibleFilter: for example, EnableFilter followed by
                // EnableInvisibleFilter leaves only the invisible filter.
                foreach (var opt in Options)
                {
                    // GetType is called on each entry, so every element of Options must be
                    // non-null.
                    var type = opt.GetType();
                    if (type == typeof(RequestOption.DisableNowLoading)) nowLoading = null;
                    else if (type == typeof(RequestOption.SetNowLoadingPosition)) OptionSetPosition = (RequestOption.SetNowLoadingPosition)opt;
                    else if (type == typeof(RequestOption.EnableFilter)) filter = new ViewerSwitcher(UniqueComponent<gv>.Instance.GlobalFilter, false);
                    else if (type == typeof(RequestOption.EnableInvisibleFilter)) filter = new ViewerSwitcher(UniqueComponent<gv>.Instance.InvisibleGlobalFilter, false);
                }
                // A requested position is applied only when the loading viewer is actually used.
                // With DisableNowLoading the position is ignored and no reset is scheduled.
                if (nowLoading != null)
                {
                    // Only the loading switcher and the filter switcher are ever added. With both
                    // off, the collector is empty when Show and Hide are called.
                    viewer.Add(nowLoading);
                    if (OptionSetPosition != null)
                    {
                        // The position is set on the shared loading viewer itself, not on this
                        // request's switcher, so the change stays in place until tEnd restores the
                        // default.
                        UniqueComponent<gv>.Instance.LoadingViewer.SetPosition(OptionSetPosition.X, OptionSetPosition.Y);
                        // Delegate.Combine keeps invocation order. At completion the viewers are
                        // hidden first, and the default position is restored after.
                        ending = (Action)Delegate.Combine(ending, new Action(tEnd<T>));
                    }
                }
                if (filter != null) viewer.Add(filter);
            }
            // Show runs before the select is queued, so the viewers are up for the whole time rows
            // are read. The matching Hide is in ending.
            viewer.Show();

            // One dictionary instance is made per call and shared by every row callback of this
            // query. Each row goes through its Set before parsing.
            var camouflageDictionary = new DBUtils.CamouflageDictionary();

            // For a reference type default(T) is null, so a new instance is created; for a value
            // type the default value is used directly. This instance is needed only to read
            // TableName.
            T dummy = default(T);
            if (dummy == null) dummy = new T();
            T dummy2 = dummy;

            // When Where is null or empty, the select gets null conditions rather than an empty
            // array. The query is queued with a read lock.
            DBUtils.SqlAsyncProcessor.Add(
                UnityLibs.SqlBuilder.select(dummy2.TableName, Where == null || Where.Count <= 0 ? null : Where.ToArray(), null),
                Database.LockType.Read,
                new DBUtils.SqlAsyncProcessor.OnStep((q, p) =>
                {
                    // Runs once per row delivered by the processor. q is the row passed to Set; p
                    // is not used.
                    try
                    {
                        // A fresh model is created for every row, so the items handed to OnStep
                        // are distinct objects when T is a class. Reusing one instance would leave
                        // every collected item pointing at the same object.
                        T ItemModel;
                        var dummy3 = default(T);
                        if (dummy3 == null) dummy3 = new T();
                        ItemModel = dummy3;
                        ItemModel.Parse(camouflageDictionary.Set(q));
                        // The caller's return value is passed back to the processor unchanged.
                        return OnStep(ItemModel);
                    }
                    catch { }
                    // Any exception from Set, Parse or the caller's OnStep is swallowed, and that
                    // row reports false. In Get, such a row simply does not appear in the result
                    // list.
                    return false;
                }),
                new DBUtils.SqlAsyncProcessor.OnCompleted((p) =>
                {
                    // Cleanup runs before the caller's callback and outside its try. The viewers
                    // are therefore hidden and any position reset is done even if OnCompleted
                    // throws.
                    ending();
                    // Exceptions from OnCompleted are discarded, so callers must handle their own
                    // errors inside it.
                    try
                    {
                        OnCompleted();
                    }
                    catch { }
                }),
                null
            );
        }

        /// <summary>
        /// Builds one equality condition per value on the named column, each joined with Or, then
        /// delegates to the list-based Foreach. For example, values 3 and 7 on column id give the
        /// list id Eq "3" Or, id Eq "7" Or. A null or empty WhereValues gives an empty list, which
        /// reaches the select as null conditions.
        /// </summary>
        internal static void Foreach<TParsedModel, TWhereValue>(string WhereColumnName, IEnumerable<TWhereValue> WhereValues, Func<TParsedModel, bool> OnStep, Action OnCompleted, params RequestOption[] Options) where TParsedModel : IParsedMasterModel, new()
        {
            var wheres = new List<Column>();
            if (WhereValues != null) foreach (var v in WhereValues)
                {
                    // Values are converted with ToString, so each element must be non-null.
                    // Duplicate values produce duplicate Or conditions.
                    wheres.Add(new Column(WhereColumnName, v.ToString(), Column.ConditionType.Eq, Column.ConjuctionType.Or));
                }
            Foreach<TParsedModel>(wheres, OnStep, OnCompleted, Options);
        }

        internal static void Foreach<T>(IEnumerable<long> IdList, Func<T, bool> OnStep, Action OnCompleted, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // Filters on the id column; this is the form the generic Get path uses.
            Foreach<T, long>("id", IdList, OnStep, OnCompleted, Options);
        }

        /// <summary>
        /// Reads T's whole table with no conditions and no options, queued through the processor's
        /// AddSub entry instead of Add. No viewer is shown here, so completion has nothing to hide
        /// or restore.
        /// </summary>
        internal static void ForeachSub<T>(Func<T, bool> OnStep, Action OnCompleted) where T : IParsedMasterModel, new()
        {
            // Same per-call dictionary and same instance-only-for-TableName steps as the
            // list-based Foreach.
            var camouflageDictionary = new DBUtils.CamouflageDictionary();

            T dummy = default(T);
            if (dummy == null) dummy = new T();
            T dummy2 = dummy;

            DBUtils.SqlAsyncProcessor.AddSub(
                UnityLibs.SqlBuilder.select(dummy2.TableName, null, null),
                Database.LockType.Read,
                new DBUtils.SqlAsyncProcessor.OnStep((q, p) =>
                {
                    try
                    {
                        T ItemModel;
                        var dummy3 = default(T);
                        if (dummy3 == null) dummy3 = new T();
                        ItemModel = dummy3;
                        ItemModel.Parse(camouflageDictionary.Set(q));
                        return OnStep(ItemModel);
                    }
                    catch { }
                    // As in Foreach, a failure in Set, Parse or OnStep is swallowed, and that row
                    // returns false.
                    return false;
                }),
                new DBUtils.SqlAsyncProcessor.OnCompleted((p) =>
                {
                    try
                    {
                        // Only the caller's callback runs here, with its exceptions discarded.
                        // There is no ending step, because no viewers were shown.
                        OnCompleted();
                    }
                    catch { }
                }),
                null
            );
        }

        /// <summary>
        /// Fallback for any dummy whose static type has no dedicated overload above. The dummy is
        /// ignored, and T alone selects the table, through the generic SQL path rather than a table
        /// singleton. A dummy typed as object lands here even when a dedicated overload exists for
        /// T's table.
        /// </summary>
        internal static void Get<T>(object Dummy, IEnumerable<long> IdList, Action<List<T>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            Get<T>(IdList, OnGot, Options);
        }

        /// <summary>
        /// Gathers every parsed row into one list and hands it to OnGot once the query completes.
        /// Rows that fail to parse are left out, so the list can be shorter than IdList. An empty
        /// or null IdList reaches the select with null conditions rather than an id filter.
        /// </summary>
        internal static void Get<T>(IEnumerable<long> IdList, Action<List<T>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            // The same list instance is filled by the step callback and then handed out by the
            // completion callback. It is created per call, so separate requests never share
            // results.
            var result = new List<T>();
            Foreach<T>(IdList,
            (item) =>
            {
                result.Add(item);
                // True is returned for every row that parsed, so the only false results come from
                // the catch in Foreach.
                return true;
            },
            () =>
            {
                try
                {
                    // Exceptions thrown by OnGot are swallowed here. Foreach's completion handler
                    // would also discard any that escaped.
                    OnGot(result);
                }
                catch { }
            },
                    Options);
        }

        /// <summary>
        /// These two overloads sit inside the region with the generic helpers but forward to their
        /// singletons exactly like the overloads above. Their position has no effect on overload
        /// resolution.
        /// </summary>
        internal static void Get<T>(ParsedVipRankExp Dummy, IEnumerable<long> IdList, Action<List<ParsedVipRankExp>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            VipRankExp.Instance.Get(IdList, OnGot, Options);
        }

        internal static void Get<T>(ParsedVipRankReward Dummy, IEnumerable<long> IdList, Action<List<ParsedVipRankReward>> OnGot, params RequestOption[] Options) where T : IParsedMasterModel, new()
        {
            VipRankReward.Instance.Get(IdList, OnGot, Options);
        }
        #endregion

#pragma warning restore CS1591
        /// <summary>
        /// Generic only so that tEnd&lt;T&gt; can be turned into an Action inside Foreach&lt;T&gt;;
        /// the body never uses T. It is combined into ending only when a request moved the loading
        /// viewer, and it puts that shared viewer back at its default position.
        /// </summary>
        static void tEnd<T>() where T : IParsedMasterModel, new()
        {
            UniqueComponent<gv>.Instance.LoadingViewer.SetDefaultPosition();
        }

    }
}
