/*
 * Keeps one object per master data table, each reachable both as a named field and by its
 * snake_case table name, and drives them as a group. Load walks every table in a fixed order and
 * starts the next one only when the current one reports completion through its callback, then
 * fires the caller's callback at the end. Replace walks a list of table-name and row-list pairs
 * the same way, routing each pair to the matching table and skipping names that no table claims.
 * Clear empties every table synchronously. The enumeration and the name switch inside LinkersPack
 * must list the same tables for all three operations to reach them.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace Network
{
    /// <summary>
    /// Holds the table set and sequences asynchronous work over it. Each Load or Replace call keeps
    /// its own enumerator in a closure, so two overlapping calls do not disturb each other's
    /// position in the walk.
    /// </summary>
    public class MasterLinkage : UniqueComponent<MasterLinkage>
    {
        /// <summary>
        /// Created once with the component and never reassigned, so references to single tables
        /// such as Linkers.Quest stay valid for the component's lifetime. Clear calls each table's
        /// own Clear rather than swapping in new objects.
        /// </summary>
        public readonly LinkersPack Linkers = new LinkersPack();

        public MasterLinkage() {}

        /// <summary>
        /// Loads all tables one after another. OnCompleted must be non-null, because it is invoked
        /// without a check once the last table finishes.
        /// </summary>
        public void Load(Action OnCompleted)
        {
            // One enumerator serves the whole chain. The lambda closes over this variable, so
            // every callback advances the same position instead of starting again from the first
            // table.
            var enumerator = Linkers.GetEnumerator();
            // Declared as null first so that the lambda below can refer to itself and hand itself
            // to each table as the completion callback.
            Action load = null;
            // The lambda is both the starter and the callback. Each table's completion re-enters
            // it, so the walk over tables is carried by callbacks rather than a loop, and each
            // table can finish asynchronously before the next one begins.
            load = () =>
            {
                // Each call advances one step. For example, the first call moves to
                // ConstantProperty and starts its load; when ConstantProperty calls back, this
                // runs again, moves to CharacterForm, and so on in declaration order.
                if (enumerator.MoveNext())
                {
                    // The table must call load exactly once when it is done. If it never calls,
                    // the chain stops with OnCompleted unrun and the enumerator undisposed. A
                    // second call would start a further table early and can lead to OnCompleted
                    // running more than once. A table that calls back synchronously nests one
                    // stack frame per table, up to 129 deep.
                    enumerator.Current.Load(load);
                    // Returning here keeps the lambda from reaching the completion path while a
                    // table is still pending.
                    return;
                }

                // Reached only after MoveNext reports the end, so the enumerator is released on a
                // finished chain before the caller is told.
                enumerator.Dispose();
                // Invoked after the enumerator is released, so code in OnCompleted may start a new
                // Load without sharing any enumerator state with this one.
                OnCompleted();
            };
            // The first step runs on the caller's thread; later steps run wherever each table
            // invokes its callback.
            load();
        }

        /// <summary>
        /// Applies row lists to their tables in list order, each waiting for the previous one's
        /// callback. An empty list calls OnCompleted straight away, and a null list throws at
        /// GetEnumerator before any table is touched. Entries that share a table name are each
        /// applied, one after another in list order.
        /// </summary>
        public void Replace(List<UpdateData> UpdateList, Action OnCompleted)
        {
            // List<UpdateData>.GetEnumerator returns a struct. Because the lambda captures it, the
            // variable lives in the closure and MoveNext changes that single copy, so the position
            // survives between callbacks. Copying it into another local would make advances on the
            // copy invisible here. Adding or removing list items before the chain ends makes the
            // next MoveNext throw InvalidOperationException.
            var updateEnumerator = UpdateList.GetEnumerator();
            Action replace = null;
            // Uses the same self-referencing pattern as Load: this lambda is passed to each table
            // as its completion callback and resumes the walk through the list.
            replace = () =>
            {
                // A while loop rather than an if, so that unmatched entries are passed over within
                // the same call. For example, with entries "quest", "unknown_table" and "item",
                // after quest calls back this loop skips "unknown_table" and starts item without
                // waiting.
                while (updateEnumerator.MoveNext())
                {
                    // Current is read only after MoveNext returned true, so it is always a real
                    // entry here.
                    var update = updateEnumerator.Current;
                    // The lookup is an exact, case-sensitive string match, so "Quest" or "quest "
                    // finds no table.
                    var linker = Linkers.GetValue(update.TableName);
                    // Unknown names, including a null TableName, are dropped silently rather than
                    // failing the batch.
                    if (linker == null)
                        continue;

                    // Hands the rows and this same lambda to the table. As with Load, the table
                    // must call back exactly once for the chain to continue and finish.
                    linker.Replace(update.Data, replace);
                    // Ends this call; the loop resumes from the next entry when the table's
                    // callback re-enters the lambda.
                    return;
                }

                // Reached only once every entry has been either applied or skipped.
                updateEnumerator.Dispose();
                OnCompleted();
            };
            // Starts the chain. If every entry is skipped, the whole run, including OnCompleted,
            // finishes inside this call.
            replace();
        }

        /// <summary>
        /// Unlike Load and Replace, this is synchronous and takes no callback. It calls Clear on
        /// every table in enumeration order without waiting on anything, so an exception from one
        /// table leaves the tables after it uncleared.
        /// </summary>
        public void Clear()
        {
            // foreach disposes the enumerator even if a table's Clear throws.
            foreach (var linker in Linkers)
                linker.Clear();
        }


        /// <summary>
        /// Holds one object per master table as a public field and exposes them in two ways:
        /// enumeration in declaration order for bulk work, and GetValue for lookup by snake_case
        /// table name. A table must appear as a field, in EnumerateAtGeneratedCode and in the
        /// switch of GetValueAtGeneratedCode to take part in Load, Clear and Replace. A table left
        /// out of the switch is still reached by Load and Clear, but Replace skips it.
        /// </summary>
        public class LinkersPack : IEnumerable<IMasterLinker>
        {
            /// <summary>
            /// All fields are built eagerly when the pack is created. Their declaration order
            /// matches the enumeration order, which Load and Clear follow, starting with
            /// ConstantProperty.
            /// </summary>
            public readonly Tables.ConstantProperty ConstantProperty = new Tables.ConstantProperty();
            public readonly Tables.CharacterForm CharacterForm = new Tables.CharacterForm();
            public readonly Tables.Equipment Equipment = new Tables.Equipment();
            public readonly Tables.Item Item = new Tables.Item();
            public readonly Tables.Quest Quest = new Tables.Quest();
            public readonly Tables.QuestCategory QuestCategory = new Tables.QuestCategory();
            public readonly Tables.QuestGroup QuestGroup = new Tables.QuestGroup();
            public readonly Tables.QuestMission QuestMission = new Tables.QuestMission();
            public readonly Tables.QuestReward QuestReward = new Tables.QuestReward();
            public readonly Tables.QuestScene QuestScene = new Tables.QuestScene();
            public readonly Tables.QuestWave QuestWave = new Tables.QuestWave();
            public readonly Tables.QuestWaveEnemy QuestWaveEnemy = new Tables.QuestWaveEnemy();
            public readonly Tables.Event Event = new Tables.Event();
            public readonly Tables.Ranking Ranking = new Tables.Ranking();
            public readonly Tables.Achievement Achievement = new Tables.Achievement();
            public readonly Tables.AchievementReward AchievementReward = new Tables.AchievementReward();
            public readonly Tables.ArenaQuest ArenaQuest = new Tables.ArenaQuest();
            public readonly Tables.ArenaQuestDropRate ArenaQuestDropRate = new Tables.ArenaQuestDropRate();
            public readonly Tables.ArenaQuestParty ArenaQuestParty = new Tables.ArenaQuestParty();
            public readonly Tables.ArenaQuestPartyLevel ArenaQuestPartyLevel = new Tables.ArenaQuestPartyLevel();
            public readonly Tables.ArenaRank ArenaRank = new Tables.ArenaRank();
            public readonly Tables.ArenaReward ArenaReward = new Tables.ArenaReward();
            public readonly Tables.ArenaRewardDetail ArenaRewardDetail = new Tables.ArenaRewardDetail();
            public readonly Tables.ArenaSeason ArenaSeason = new Tables.ArenaSeason();
            public readonly Tables.ArenaSeasonGroup ArenaSeasonGroup = new Tables.ArenaSeasonGroup();
            public readonly Tables.ArenaWinningBonus ArenaWinningBonus = new Tables.ArenaWinningBonus();
            public readonly Tables.AssetbundleVersion AssetbundleVersion = new Tables.AssetbundleVersion();
            public readonly Tables.Attribute Attribute = new Tables.Attribute();
            public readonly Tables.Barter Barter = new Tables.Barter();
            public readonly Tables.BarterDemand BarterDemand = new Tables.BarterDemand();
            public readonly Tables.BarterMaterial BarterMaterial = new Tables.BarterMaterial();
            public readonly Tables.BattlePrize BattlePrize = new Tables.BattlePrize();
            public readonly Tables.BattlePrizeDetail BattlePrizeDetail = new Tables.BattlePrizeDetail();
            public readonly Tables.BeginnerProvision BeginnerProvision = new Tables.BeginnerProvision();
            public readonly Tables.Boost Boost = new Tables.Boost();
            public readonly Tables.BoostEvent BoostEvent = new Tables.BoostEvent();
            public readonly Tables.Character Character = new Tables.Character();
            public readonly Tables.CharacterCreateReference CharacterCreateReference = new Tables.CharacterCreateReference();
            public readonly Tables.CharacterCrosstalk CharacterCrosstalk = new Tables.CharacterCrosstalk();
            public readonly Tables.CharacterCrosstalkCondition CharacterCrosstalkCondition = new Tables.CharacterCrosstalkCondition();
            public readonly Tables.CharacterEvolution CharacterEvolution = new Tables.CharacterEvolution();
            public readonly Tables.CharacterExp CharacterExp = new Tables.CharacterExp();
            public readonly Tables.CharacterFriendlyExp CharacterFriendlyExp = new Tables.CharacterFriendlyExp();
            public readonly Tables.CharacterFriendlyQuest CharacterFriendlyQuest = new Tables.CharacterFriendlyQuest();
            public readonly Tables.CharacterLiking CharacterLiking = new Tables.CharacterLiking();
            public readonly Tables.CharacterLikingWords CharacterLikingWords = new Tables.CharacterLikingWords();
            public readonly Tables.CharacterMaxLevel CharacterMaxLevel = new Tables.CharacterMaxLevel();
            public readonly Tables.CharacterModel CharacterModel = new Tables.CharacterModel();
            public readonly Tables.CharacterSkill CharacterSkill = new Tables.CharacterSkill();
            public readonly Tables.CharacterVoice CharacterVoice = new Tables.CharacterVoice();
            public readonly Tables.ChatStamp ChatStamp = new Tables.ChatStamp();
            public readonly Tables.ClientVersion ClientVersion = new Tables.ClientVersion();
            public readonly Tables.ColorCategory ColorCategory = new Tables.ColorCategory();
            public readonly Tables.DataDrain DataDrain = new Tables.DataDrain();
            public readonly Tables.DataDrainDrop DataDrainDrop = new Tables.DataDrainDrop();
            public readonly Tables.DrainTree DrainTree = new Tables.DrainTree();
            public readonly Tables.DrainTreeCondition DrainTreeCondition = new Tables.DrainTreeCondition();
            public readonly Tables.DrainTreeKey DrainTreeKey = new Tables.DrainTreeKey();
            public readonly Tables.Enemy Enemy = new Tables.Enemy();
            public readonly Tables.EnemyAction EnemyAction = new Tables.EnemyAction();
            public readonly Tables.EnemyCondition EnemyCondition = new Tables.EnemyCondition();
            public readonly Tables.EnemyDrop EnemyDrop = new Tables.EnemyDrop();
            public readonly Tables.EnemyExp EnemyExp = new Tables.EnemyExp();
            public readonly Tables.EnemyPattern EnemyPattern = new Tables.EnemyPattern();
            public readonly Tables.EnemyPatternSequence EnemyPatternSequence = new Tables.EnemyPatternSequence();
            public readonly Tables.EnemySkill EnemySkill = new Tables.EnemySkill();
            public readonly Tables.EquipmentExp EquipmentExp = new Tables.EquipmentExp();
            public readonly Tables.EquipmentOption EquipmentOption = new Tables.EquipmentOption();
            public readonly Tables.EventPoint EventPoint = new Tables.EventPoint();
            public readonly Tables.Gasha Gasha = new Tables.Gasha();
            public readonly Tables.GashaCountReset GashaCountReset = new Tables.GashaCountReset();
            public readonly Tables.GashaDischargeGroup GashaDischargeGroup = new Tables.GashaDischargeGroup();
            public readonly Tables.GashaExtraReward GashaExtraReward = new Tables.GashaExtraReward();
            public readonly Tables.GashaPackage GashaPackage = new Tables.GashaPackage();
            public readonly Tables.GashaSale GashaSale = new Tables.GashaSale();
            public readonly Tables.Gift Gift = new Tables.Gift();
            public readonly Tables.GuideMessage GuideMessage = new Tables.GuideMessage();
            public readonly Tables.GuideVoice GuideVoice = new Tables.GuideVoice();
            public readonly Tables.HomeObject HomeObject = new Tables.HomeObject();
            public readonly Tables.Information Information = new Tables.Information();
            public readonly Tables.InformationGift InformationGift = new Tables.InformationGift();
            public readonly Tables.ItemBatchProgress ItemBatchProgress = new Tables.ItemBatchProgress();
            public readonly Tables.ItemCategory ItemCategory = new Tables.ItemCategory();
            public readonly Tables.ItemSet ItemSet = new Tables.ItemSet();
            public readonly Tables.Job Job = new Tables.Job();
            public readonly Tables.LoginBonus LoginBonus = new Tables.LoginBonus();
            public readonly Tables.LoginBonusGroup LoginBonusGroup = new Tables.LoginBonusGroup();
            public readonly Tables.LoginBonusWords LoginBonusWords = new Tables.LoginBonusWords();
            public readonly Tables.MasterUpdateDate MasterUpdateDate = new Tables.MasterUpdateDate();
            public readonly Tables.Message Message = new Tables.Message();
            public readonly Tables.MinigameReward MinigameReward = new Tables.MinigameReward();
            public readonly Tables.NaviVoice NaviVoice = new Tables.NaviVoice();
            public readonly Tables.PremiumMember PremiumMember = new Tables.PremiumMember();
            public readonly Tables.PremiumMemberDailyBonus PremiumMemberDailyBonus = new Tables.PremiumMemberDailyBonus();
            public readonly Tables.QuestOrder QuestOrder = new Tables.QuestOrder();
            public readonly Tables.QuestResultRank QuestResultRank = new Tables.QuestResultRank();
            public readonly Tables.QuestSceneDropChance QuestSceneDropChance = new Tables.QuestSceneDropChance();
            public readonly Tables.QuestWaveEnemyDrop QuestWaveEnemyDrop = new Tables.QuestWaveEnemyDrop();
            public readonly Tables.RankExp RankExp = new Tables.RankExp();
            public readonly Tables.RankingReward RankingReward = new Tables.RankingReward();
            public readonly Tables.RankingRewardDetail RankingRewardDetail = new Tables.RankingRewardDetail();
            public readonly Tables.RegisterBonus RegisterBonus = new Tables.RegisterBonus();
            public readonly Tables.Resist Resist = new Tables.Resist();
            public readonly Tables.ResistGroup ResistGroup = new Tables.ResistGroup();
            public readonly Tables.ResultCode ResultCode = new Tables.ResultCode();
            public readonly Tables.ShopCountReset ShopCountReset = new Tables.ShopCountReset();
            public readonly Tables.ShopCurrency ShopCurrency = new Tables.ShopCurrency();
            public readonly Tables.ShopProduct ShopProduct = new Tables.ShopProduct();
            public readonly Tables.Skill Skill = new Tables.Skill();
            public readonly Tables.SkillEffect SkillEffect = new Tables.SkillEffect();
            public readonly Tables.Tips Tips = new Tables.Tips();
            public readonly Tables.Title Title = new Tables.Title();
            public readonly Tables.TownFindMaterial TownFindMaterial = new Tables.TownFindMaterial();
            public readonly Tables.Tutorial Tutorial = new Tables.Tutorial();
            public readonly Tables.TutorialProvision TutorialProvision = new Tables.TutorialProvision();
            public readonly Tables.VipRankExp VipRankExp = new Tables.VipRankExp();
            public readonly Tables.VipRankReward VipRankReward = new Tables.VipRankReward();
            public readonly Tables.AchievementGroup AchievementGroup = new Tables.AchievementGroup();
            public readonly Tables.AchievementGroupReward AchievementGroupReward = new Tables.AchievementGroupReward();
            public readonly Tables.EnemyAttributeGroup EnemyAttributeGroup = new Tables.EnemyAttributeGroup();
            public readonly Tables.QuestBoost QuestBoost = new Tables.QuestBoost();
            public readonly Tables.QuestExemption QuestExemption = new Tables.QuestExemption();
            public readonly Tables.QuestRanking QuestRanking = new Tables.QuestRanking();
            public readonly Tables.QuestRankingItem QuestRankingItem = new Tables.QuestRankingItem();
            public readonly Tables.QuestRankingRankCategory QuestRankingRankCategory = new Tables.QuestRankingRankCategory();
            public readonly Tables.QuestRankingReward QuestRankingReward = new Tables.QuestRankingReward();
            public readonly Tables.QuestRankingRewardDetail QuestRankingRewardDetail = new Tables.QuestRankingRewardDetail();
            public readonly Tables.QuestSchedule QuestSchedule = new Tables.QuestSchedule();
            public readonly Tables.QuestWaveEnemySummons QuestWaveEnemySummons = new Tables.QuestWaveEnemySummons();


            /// <summary>
            /// Non-generic IEnumerable route. It delegates to the generic method, so foreach over
            /// either interface yields the same sequence.
            /// </summary>
            IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
            /// <summary>
            /// Each call returns a fresh iterator, so Load's chain and a separate Clear each get
            /// their own position.
            /// </summary>
            public IEnumerator<IMasterLinker> GetEnumerator()
            {
                // Wraps the private sequence so that callers receive an
                // IEnumerator<IMasterLinker>. Disposing this iterator mid-walk also disposes the
                // inner one, by the language's foreach rules.
                foreach (var linker in EnumerateAtGeneratedCode())
                    yield return linker;
            }


            /// <summary>
            /// Public lookup by table name. It returns null for any name that has no case in the
            /// switch, so callers must check the result, as Replace does.
            /// </summary>
            public IMasterLinker GetValue(string TableName)
            {
                var linker = GetValueAtGeneratedCode(TableName);
                // Both branches hand back the lookup result unchanged; a null from the switch
                // passes straight through.
                if (linker != null) return linker;
                return null;
            }

            /// <summary>
            /// Yields all 129 tables lazily, one per MoveNext, in field declaration order. This
            /// order fixes the sequence of Load and Clear.
            /// </summary>
            IEnumerable<IMasterLinker> EnumerateAtGeneratedCode()
            {
                // ConstantProperty comes first, so it is the first table Load starts and the first
                // one Clear empties.
                yield return ConstantProperty;
                yield return CharacterForm;
                yield return Equipment;
                yield return Item;
                yield return Quest;
                yield return QuestCategory;
                yield return QuestGroup;
                yield return QuestMission;
                yield return QuestReward;
                yield return QuestScene;
                yield return QuestWave;
                yield return QuestWaveEnemy;
                yield return Event;
                yield return Ranking;
                yield return Achievement;
                yield return AchievementReward;
                yield return ArenaQuest;
                yield return ArenaQuestDropRate;
                yield return ArenaQuestParty;
                yield return ArenaQuestPartyLevel;
                yield return ArenaRank;
                yield return ArenaReward;
                yield return ArenaRewardDetail;
                yield return ArenaSeason;
                yield return ArenaSeasonGroup;
                yield return ArenaWinningBonus;
                yield return AssetbundleVersion;
                yield return Attribute;
                yield return Barter;
                yield return BarterDemand;
                yield return BarterMaterial;
                yield return BattlePrize;
                yield return BattlePrizeDetail;
                yield return BeginnerProvision;
                yield return Boost;
                yield return BoostEvent;
                yield return Character;
                yield return CharacterCreateReference;
                yield return CharacterCrosstalk;
                yield return CharacterCrosstalkCondition;
                yield return CharacterEvolution;
                yield return CharacterExp;
                yield return CharacterFriendlyExp;
                yield return CharacterFriendlyQuest;
                yield return CharacterLiking;
                yield return CharacterLikingWords;
                yield return CharacterMaxLevel;
                yield return CharacterModel;
                yield return CharacterSkill;
                yield return CharacterVoice;
                yield return ChatStamp;
                yield return ClientVersion;
                yield return ColorCategory;
                yield return DataDrain;
                yield return DataDrainDrop;
                yield return DrainTree;
                yield return DrainTreeCondition;
                yield return DrainTreeKey;
                yield return Enemy;
                yield return EnemyAction;
                yield return EnemyCondition;
                yield return EnemyDrop;
                yield return EnemyExp;
                yield return EnemyPattern;
                yield return EnemyPatternSequence;
                yield return EnemySkill;
                yield return EquipmentExp;
                yield return EquipmentOption;
                yield return EventPoint;
                yield return Gasha;
                yield return GashaCountReset;
                yield return GashaDischargeGroup;
                yield return GashaExtraReward;
                yield return GashaPackage;
                yield return GashaSale;
                yield return Gift;
                yield return GuideMessage;
                yield return GuideVoice;
                yield return HomeObject;
                yield return Information;
                yield return InformationGift;
                yield return ItemBatchProgress;
                yield return ItemCategory;
                yield return ItemSet;
                yield return Job;
                yield return LoginBonus;
                yield return LoginBonusGroup;
                yield return LoginBonusWords;
                yield return MasterUpdateDate;
                yield return Message;
                yield return MinigameReward;
                yield return NaviVoice;
                yield return PremiumMember;
                yield return PremiumMemberDailyBonus;
                yield return QuestOrder;
                yield return QuestResultRank;
                yield return QuestSceneDropChance;
                yield return QuestWaveEnemyDrop;
                yield return RankExp;
                yield return RankingReward;
                yield return RankingRewardDetail;
                yield return RegisterBonus;
                yield return Resist;
                yield return ResistGroup;
                yield return ResultCode;
                yield return ShopCountReset;
                yield return ShopCurrency;
                yield return ShopProduct;
                yield return Skill;
                yield return SkillEffect;
                yield return Tips;
                yield return Title;
                yield return TownFindMaterial;
                yield return Tutorial;
                yield return TutorialProvision;
                yield return VipRankExp;
                yield return VipRankReward;
                yield return AchievementGroup;
                yield return AchievementGroupReward;
                yield return EnemyAttributeGroup;
                yield return QuestBoost;
                yield return QuestExemption;
                yield return QuestRanking;
                yield return QuestRankingItem;
                yield return QuestRankingRankCategory;
                yield return QuestRankingReward;
                yield return QuestRankingRewardDetail;
                yield return QuestSchedule;
                yield return QuestWaveEnemySummons;
            }

            /// <summary>
            /// Maps snake_case table names to fields. A string switch compares with exact ordinal
            /// equality, so names must match in case and spacing. For example, "quest_wave_enemy"
            /// returns QuestWaveEnemy while "quest_wave" returns QuestWave; neither matches as a
            /// prefix of the other.
            /// </summary>
            IMasterLinker GetValueAtGeneratedCode(string TableName)
            {

                // A null TableName matches no case and falls through to the null return rather
                // than throwing.
                switch (TableName)
                {
                    case "constant_property":
                        return ConstantProperty;
                    case "character_form":
                        return CharacterForm;
                    case "equipment":
                        return Equipment;
                    case "item":
                        return Item;
                    case "quest":
                        return Quest;
                    case "quest_category":
                        return QuestCategory;
                    case "quest_group":
                        return QuestGroup;
                    case "quest_mission":
                        return QuestMission;
                    case "quest_reward":
                        return QuestReward;
                    case "quest_scene":
                        return QuestScene;
                    case "quest_wave":
                        return QuestWave;
                    case "quest_wave_enemy":
                        return QuestWaveEnemy;
                    case "event":
                        return Event;
                    case "ranking":
                        return Ranking;
                    case "achievement":
                        return Achievement;
                    case "achievement_reward":
                        return AchievementReward;
                    case "arena_quest":
                        return ArenaQuest;
                    case "arena_quest_drop_rate":
                        return ArenaQuestDropRate;
                    case "arena_quest_party":
                        return ArenaQuestParty;
                    case "arena_quest_party_level":
                        return ArenaQuestPartyLevel;
                    case "arena_rank":
                        return ArenaRank;
                    case "arena_reward":
                        return ArenaReward;
                    case "arena_reward_detail":
                        return ArenaRewardDetail;
                    case "arena_season":
                        return ArenaSeason;
                    case "arena_season_group":
                        return ArenaSeasonGroup;
                    case "arena_winning_bonus":
                        return ArenaWinningBonus;
                    case "assetbundle_version":
                        return AssetbundleVersion;
                    case "attribute":
                        return Attribute;
                    case "barter":
                        return Barter;
                    case "barter_demand":
                        return BarterDemand;
                    case "barter_material":
                        return BarterMaterial;
                    case "battle_prize":
                        return BattlePrize;
                    case "battle_prize_detail":
                        return BattlePrizeDetail;
                    case "beginner_provision":
                        return BeginnerProvision;
                    case "boost":
                        return Boost;
                    case "boost_event":
                        return BoostEvent;
                    case "character":
                        return Character;
                    case "character_create_reference":
                        return CharacterCreateReference;
                    case "character_crosstalk":
                        return CharacterCrosstalk;
                    case "character_crosstalk_condition":
                        return CharacterCrosstalkCondition;
                    case "character_evolution":
                        return CharacterEvolution;
                    case "character_exp":
                        return CharacterExp;
                    case "character_friendly_exp":
                        return CharacterFriendlyExp;
                    case "character_friendly_quest":
                        return CharacterFriendlyQuest;
                    case "character_liking":
                        return CharacterLiking;
                    case "character_liking_words":
                        return CharacterLikingWords;
                    case "character_max_level":
                        return CharacterMaxLevel;
                    case "character_model":
                        return CharacterModel;
                    case "character_skill":
                        return CharacterSkill;
                    case "character_voice":
                        return CharacterVoice;
                    case "chat_stamp":
                        return ChatStamp;
                    case "client_version":
                        return ClientVersion;
                    case "color_category":
                        return ColorCategory;
                    case "data_drain":
                        return DataDrain;
                    case "data_drain_drop":
                        return DataDrainDrop;
                    case "drain_tree":
                        return DrainTree;
                    case "drain_tree_condition":
                        return DrainTreeCondition;
                    case "drain_tree_key":
                        return DrainTreeKey;
                    case "enemy":
                        return Enemy;
                    case "enemy_action":
                        return EnemyAction;
                    case "enemy_condition":
                        return EnemyCondition;
                    case "enemy_drop":
                        return EnemyDrop;
                    case "enemy_exp":
                        return EnemyExp;
                    case "enemy_pattern":
                        return EnemyPattern;
                    case "enemy_pattern_sequence":
                        return EnemyPatternSequence;
                    case "enemy_skill":
                        return EnemySkill;
                    case "equipment_exp":
                        return EquipmentExp;
                    case "equipment_option":
                        return EquipmentOption;
                    case "event_point":
                        return EventPoint;
                    case "gasha":
                        return Gasha;
                    case "gasha_count_reset":
                        return GashaCountReset;
                    case "gasha_discharge_group":
                        return GashaDischargeGroup;
                    case "gasha_extra_reward":
                        return GashaExtraReward;
                    case "gasha_package":
                        return GashaPackage;
                    case "gasha_sale":
                        return GashaSale;
                    case "gift":
                        return Gift;
                    case "guide_message":
                        return GuideMessage;
                    case "guide_voice":
                        return GuideVoice;
                    case "home_object":
                        return HomeObject;
                    case "information":
                        return Information;
                    case "information_gift":
                        return InformationGift;
                    case "item_batch_progress":
                        return ItemBatchProgress;
                    case "item_category":
                        return ItemCategory;
                    case "item_set":
                        return ItemSet;
                    case "job":
                        return Job;
                    case "login_bonus":
                        return LoginBonus;
                    case "login_bonus_group":
                        return LoginBonusGroup;
                    case "login_bonus_words":
                        return LoginBonusWords;
                    case "master_update_date":
                        return MasterUpdateDate;
                    case "message":
                        return Message;
                    case "minigame_reward":
                        return MinigameReward;
                    case "navi_voice":
                        return NaviVoice;
                    case "premium_member":
                        return PremiumMember;
                    case "premium_member_daily_bonus":
                        return PremiumMemberDailyBonus;
                    case "quest_order":
                        return QuestOrder;
                    case "quest_result_rank":
                        return QuestResultRank;
                    case "quest_scene_drop_chance":
                        return QuestSceneDropChance;
                    case "quest_wave_enemy_drop":
                        return QuestWaveEnemyDrop;
                    case "rank_exp":
                        return RankExp;
                    case "ranking_reward":
                        return RankingReward;
                    case "ranking_reward_detail":
                        return RankingRewardDetail;
                    case "register_bonus":
                        return RegisterBonus;
                    case "resist":
                        return Resist;
                    case "resist_group":
                        return ResistGroup;
                    case "result_code":
                        return ResultCode;
                    case "shop_count_reset":
                        return ShopCountReset;
                    case "shop_currency":
                        return ShopCurrency;
                    case "shop_product":
                        return ShopProduct;
                    case "skill":
                        return Skill;
                    case "skill_effect":
                        return SkillEffect;
                    case "tips":
                        return Tips;
                    case "title":
                        return Title;
                    case "town_find_material":
                        return TownFindMaterial;
                    case "tutorial":
                        return Tutorial;
                    case "tutorial_provision":
                        return TutorialProvision;
                    case "vip_rank_exp":
                        return VipRankExp;
                    case "vip_rank_reward":
                        return VipRankReward;
                    case "achievement_group":
                        return AchievementGroup;
                    case "achievement_group_reward":
                        return AchievementGroupReward;
                    case "enemy_attribute_group":
                        return EnemyAttributeGroup;
                    case "quest_boost":
                        return QuestBoost;
                    case "quest_exemption":
                        return QuestExemption;
                    case "quest_ranking":
                        return QuestRanking;
                    case "quest_ranking_item":
                        return QuestRankingItem;
                    case "quest_ranking_rank_category":
                        return QuestRankingRankCategory;
                    case "quest_ranking_reward":
                        return QuestRankingReward;
                    case "quest_ranking_reward_detail":
                        return QuestRankingRewardDetail;
                    case "quest_schedule":
                        return QuestSchedule;
                    case "quest_wave_enemy_summons":
                        return QuestWaveEnemySummons;
                }

                // Reached for any name without a case, which Replace treats as an entry to skip.
                return null;
            }
        }

        /// <summary>
        /// One replacement unit for Replace: the snake_case name of the target table and the rows
        /// to hand to it.
        /// </summary>
        public class UpdateData
        {
            /// <summary>
            /// Must match a case in GetValueAtGeneratedCode exactly, or the entry is skipped.
            /// </summary>
            public string TableName;
            /// <summary>
            /// Passed to the table's Replace untouched. MasterLinkage neither reads nor checks its
            /// contents, so the row format is up to each table.
            /// </summary>
            public List<object> Data;
        }
    }
}
