/*
 * Declares one single-method callback interface per master table, each receiving a List of that
 * table's model type from Model.Master. The first group delivers plain models, alphabetically from
 * Achievement through Item. The second group delivers Parsed models, and each of its interfaces
 * mirrors a plain one for the same table. A class implements whichever interfaces match the lists
 * it wants to receive. The method name always follows the pattern OnGet plus the interface's
 * middle part, so implementing several interfaces never produces clashing members.
 */
using System.Collections.Generic;

namespace Network
{
    // Receivers of the raw (IGetXListListener) and parsed (IGetParsedXListListener) master lists.

    public interface IGetAchievementListListener
    {
        /// <summary>
        /// Handed the full list of Model.Master.Achievement rows. IGetParsedAchievementListListener
        /// receives the same table as ParsedAchievement objects instead.
        /// </summary>
        void OnGetAchievementList(List<Model.Master.Achievement> list);
    }

    /// <summary>
    /// Plain counterpart of IGetParsedAchievementRewardListListener. Their method names differ, so
    /// one class can implement both and receive each form separately.
    /// </summary>
    public interface IGetAchievementRewardListListener
    {
        void OnGetAchievementRewardList(List<Model.Master.AchievementReward> list);
    }

    /// <summary>
    /// ArenaQuestDropRate and ArenaQuest, next, each have a Parsed twin further down that takes the
    /// Parsed element type.
    /// </summary>
    public interface IGetArenaQuestDropRateListListener
    {
        void OnGetArenaQuestDropRateList(List<Model.Master.ArenaQuestDropRate> list);
    }

    public interface IGetArenaQuestListListener
    {
        void OnGetArenaQuestList(List<Model.Master.ArenaQuest> list);
    }

    /// <summary>
    /// Kept apart from IGetArenaQuestPartyListListener: each element type is its own table model,
    /// so neither interface can receive the other's list.
    /// </summary>
    public interface IGetArenaQuestPartyLevelListListener
    {
        void OnGetArenaQuestPartyLevelList(List<Model.Master.ArenaQuestPartyLevel> list);
    }

    public interface IGetArenaQuestPartyListListener
    {
        void OnGetArenaQuestPartyList(List<Model.Master.ArenaQuestParty> list);
    }

    /// <summary>
    /// ArenaRank, ArenaRewardDetail, ArenaReward and ArenaSeasonGroup also have Parsed twins below,
    /// taking ParsedArenaRank and so on.
    /// </summary>
    public interface IGetArenaRankListListener
    {
        void OnGetArenaRankList(List<Model.Master.ArenaRank> list);
    }

    public interface IGetArenaRewardDetailListListener
    {
        void OnGetArenaRewardDetailList(List<Model.Master.ArenaRewardDetail> list);
    }

    public interface IGetArenaRewardListListener
    {
        void OnGetArenaRewardList(List<Model.Master.ArenaReward> list);
    }

    public interface IGetArenaSeasonGroupListListener
    {
        void OnGetArenaSeasonGroupList(List<Model.Master.ArenaSeasonGroup> list);
    }

    /// <summary>
    /// ArenaSeason and ArenaSeasonGroup are separate interfaces with separate element types; only
    /// the group one reappears among the Parsed receivers below.
    /// </summary>
    public interface IGetArenaSeasonListListener
    {
        void OnGetArenaSeasonList(List<Model.Master.ArenaSeason> list);
    }

    public interface IGetArenaWinningBonusListListener
    {
        void OnGetArenaWinningBonusList(List<Model.Master.ArenaWinningBonus> list);
    }

    public interface IGetAssetbundleVersionListListener
    {
        void OnGetAssetbundleVersionList(List<Model.Master.AssetbundleVersion> list);
    }

    public interface IGetAttributeListListener
    {
        void OnGetAttributeList(List<Model.Master.Attribute> list);
    }

    public interface IGetBarterDemandListListener
    {
        void OnGetBarterDemandList(List<Model.Master.BarterDemand> list);
    }

    public interface IGetBarterListListener
    {
        void OnGetBarterList(List<Model.Master.Barter> list);
    }

    public interface IGetBarterMaterialListListener
    {
        void OnGetBarterMaterialList(List<Model.Master.BarterMaterial> list);
    }

    public interface IGetBattlePrizeDetailListListener
    {
        void OnGetBattlePrizeDetailList(List<Model.Master.BattlePrizeDetail> list);
    }

    public interface IGetBattlePrizeListListener
    {
        void OnGetBattlePrizeList(List<Model.Master.BattlePrize> list);
    }

    public interface IGetBeginnerProvisionListListener
    {
        void OnGetBeginnerProvisionList(List<Model.Master.BeginnerProvision> list);
    }

    public interface IGetBoostEventListListener
    {
        void OnGetBoostEventList(List<Model.Master.BoostEvent> list);
    }

    public interface IGetBoostListListener
    {
        void OnGetBoostList(List<Model.Master.Boost> list);
    }

    public interface IGetCharacterCreateReferenceListListener
    {
        void OnGetCharacterCreateReferenceList(List<Model.Master.CharacterCreateReference> list);
    }

    public interface IGetCharacterCrosstalkConditionListListener
    {
        void OnGetCharacterCrosstalkConditionList(List<Model.Master.CharacterCrosstalkCondition> list);
    }

    public interface IGetCharacterCrosstalkListListener
    {
        void OnGetCharacterCrosstalkList(List<Model.Master.CharacterCrosstalk> list);
    }

    public interface IGetCharacterEvolutionListListener
    {
        void OnGetCharacterEvolutionList(List<Model.Master.CharacterEvolution> list);
    }

    public interface IGetCharacterExpListListener
    {
        void OnGetCharacterExpList(List<Model.Master.CharacterExp> list);
    }

    public interface IGetCharacterFormListListener
    {
        void OnGetCharacterFormList(List<Model.Master.CharacterForm> list);
    }

    public interface IGetCharacterFriendlyExpListListener
    {
        void OnGetCharacterFriendlyExpList(List<Model.Master.CharacterFriendlyExp> list);
    }

    public interface IGetCharacterFriendlyQuestListListener
    {
        void OnGetCharacterFriendlyQuestList(List<Model.Master.CharacterFriendlyQuest> list);
    }

    public interface IGetCharacterLikingListListener
    {
        void OnGetCharacterLikingList(List<Model.Master.CharacterLiking> list);
    }

    public interface IGetCharacterLikingWordsListListener
    {
        void OnGetCharacterLikingWordsList(List<Model.Master.CharacterLikingWords> list);
    }

    /// <summary>
    /// Receives only Model.Master.Character. Each Character-prefixed table around it has its own
    /// interface and list type, so implementing this one delivers none of them.
    /// </summary>
    public interface IGetCharacterListListener
    {
        void OnGetCharacterList(List<Model.Master.Character> list);
    }

    public interface IGetCharacterMaxLevelListListener
    {
        void OnGetCharacterMaxLevelList(List<Model.Master.CharacterMaxLevel> list);
    }

    public interface IGetCharacterModelListListener
    {
        void OnGetCharacterModelList(List<Model.Master.CharacterModel> list);
    }

    public interface IGetCharacterSkillListListener
    {
        void OnGetCharacterSkillList(List<Model.Master.CharacterSkill> list);
    }

    public interface IGetColorCategoryListListener
    {
        void OnGetColorCategoryList(List<Model.Master.ColorCategory> list);
    }

    public interface IGetConstantPropertyListListener
    {
        void OnGetConstantPropertyList(List<Model.Master.ConstantProperty> list);
    }

    public interface IGetEquipmentExpListListener
    {
        void OnGetEquipmentExpList(List<Model.Master.EquipmentExp> list);
    }

    public interface IGetEquipmentListListener
    {
        void OnGetEquipmentList(List<Model.Master.Equipment> list);
    }

    public interface IGetEquipmentOptionListListener
    {
        void OnGetEquipmentOptionList(List<Model.Master.EquipmentOption> list);
    }

    public interface IGetEventListListener
    {
        void OnGetEventList(List<Model.Master.Event> list);
    }

    /// <summary>
    /// Carries Model.Master.Information, the same model InformationCommitter builds its replace
    /// rows from.
    /// </summary>
    public interface IGetInformationListListener
    {
        void OnGetInformationList(List<Model.Master.Information> list);
    }

    /// <summary>
    /// Carries Model.Master.Item, the same model ItemCommitter turns into rows for the local
    /// database.
    /// </summary>
    public interface IGetItemListListener
    {
        void OnGetItemList(List<Model.Master.Item> list);
    }

    /// <summary>
    /// The Parsed interfaces start here. Their names insert Parsed after IGet, and their methods
    /// likewise, so OnGetParsedAchievementList never clashes with OnGetAchievementList in a class
    /// implementing both.
    /// </summary>
    public interface IGetParsedAchievementListListener
    {
        void OnGetParsedAchievementList(List<Model.Master.ParsedAchievement> list);
    }

    public interface IGetParsedAchievementRewardListListener
    {
        void OnGetParsedAchievementRewardList(List<Model.Master.ParsedAchievementReward> list);
    }

    public interface IGetParsedArenaQuestDropRateListListener
    {
        void OnGetParsedArenaQuestDropRateList(List<Model.Master.ParsedArenaQuestDropRate> list);
    }

    public interface IGetParsedArenaQuestListListener
    {
        void OnGetParsedArenaQuestList(List<Model.Master.ParsedArenaQuest> list);
    }

    public interface IGetParsedArenaRankListListener
    {
        void OnGetParsedArenaRankList(List<Model.Master.ParsedArenaRank> list);
    }

    public interface IGetParsedArenaRewardDetailListListener
    {
        void OnGetParsedArenaRewardDetailList(List<Model.Master.ParsedArenaRewardDetail> list);
    }

    public interface IGetParsedArenaRewardListListener
    {
        void OnGetParsedArenaRewardList(List<Model.Master.ParsedArenaReward> list);
    }

    public interface IGetParsedArenaSeasonGroupListListener
    {
        /// <summary>
        /// Last Parsed receiver here; its plain counterpart is IGetArenaSeasonGroupListListener
        /// above, which takes Model.Master.ArenaSeasonGroup instead.
        /// </summary>
        void OnGetParsedArenaSeasonGroupList(List<Model.Master.ParsedArenaSeasonGroup> list);
    }
}
