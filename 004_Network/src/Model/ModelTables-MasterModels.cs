/*
 * Maps 130 master table names to factories that each make an empty model object, in three parallel
 * forms kept in step by hand. The forms are an ordered sequence of factories, a lookup from a
 * snake_case table name to its factory, and a yes/no membership test on the same names. Each Build
 * method takes no arguments and returns a new Model.Master instance typed as ModelBaseForMaster.
 * ModelTables.EnumerateModelsForDatabase walks the sequence to create tables, while callers that
 * start from a table name string use the two switches. Adding a table means touching the sequence,
 * both switches, Count and a new Build method.
 */
namespace Model {
	public static partial class ModelTables {
		public static class MasterModelList {
			/// <summary>
			/// Parameterless factory shape; every Build method below matches it, so the bare method
			/// names convert to it directly in Builders and GetBuilder.
			/// </summary>
			public delegate ModelBaseForMaster Builder();
			/// <summary>
			/// Lazy iterator: each foreach re-runs the body and yields the 130 factories in
			/// alphabetical class-name order without calling them, so no model exists until a
			/// caller invokes one. EnumerateModelsForDatabase follows this order, so tables are
			/// created from Achievement first to VipRankReward last.
			/// </summary>
			public static System.Collections.Generic.IEnumerable<Builder> Builders {
				get {
					// First of 130 entries; inserting a line shifts the creation position of every
					// entry after it, though nothing in these files keys on position.
					yield return BuildAchievement;
					yield return BuildAchievementGroup;
					yield return BuildAchievementGroupReward;
					yield return BuildAchievementReward;
					// The ten arena entries sit 5th to 14th in the sequence.
					yield return BuildArenaQuest;
					yield return BuildArenaQuestDropRate;
					yield return BuildArenaQuestParty;
					yield return BuildArenaQuestPartyLevel;
					yield return BuildArenaRank;
					yield return BuildArenaReward;
					yield return BuildArenaRewardDetail;
					yield return BuildArenaSeason;
					yield return BuildArenaSeasonGroup;
					yield return BuildArenaWinningBonus;
					yield return BuildAssetbundleVersion;
					yield return BuildAttribute;
					yield return BuildBarter;
					yield return BuildBarterDemand;
					yield return BuildBarterMaterial;
					yield return BuildBattlePrize;
					yield return BuildBattlePrizeDetail;
					yield return BuildBeginnerProvision;
					yield return BuildBoost;
					yield return BuildBoostEvent;
					// The fifteen character entries sit 25th to 39th.
					yield return BuildCharacter;
					yield return BuildCharacterCreateReference;
					yield return BuildCharacterCrosstalk;
					yield return BuildCharacterCrosstalkCondition;
					yield return BuildCharacterEvolution;
					yield return BuildCharacterExp;
					yield return BuildCharacterForm;
					yield return BuildCharacterFriendlyExp;
					yield return BuildCharacterFriendlyQuest;
					yield return BuildCharacterLiking;
					yield return BuildCharacterLikingWords;
					yield return BuildCharacterMaxLevel;
					yield return BuildCharacterModel;
					yield return BuildCharacterSkill;
					yield return BuildCharacterVoice;
					yield return BuildChatStamp;
					yield return BuildClientVersion;
					yield return BuildColorCategory;
					yield return BuildConstantProperty;
					yield return BuildDataDrain;
					yield return BuildDataDrainDrop;
					yield return BuildDrainTree;
					yield return BuildDrainTreeCondition;
					yield return BuildDrainTreeKey;
					// The nine enemy entries sit 49th to 57th.
					yield return BuildEnemy;
					yield return BuildEnemyAction;
					yield return BuildEnemyAttributeGroup;
					yield return BuildEnemyCondition;
					yield return BuildEnemyDrop;
					yield return BuildEnemyExp;
					yield return BuildEnemyPattern;
					yield return BuildEnemyPatternSequence;
					yield return BuildEnemySkill;
					yield return BuildEquipment;
					yield return BuildEquipmentExp;
					yield return BuildEquipmentOption;
					yield return BuildEvent;
					yield return BuildEventPoint;
					// The six gasha entries sit 63rd to 68th.
					yield return BuildGasha;
					yield return BuildGashaCountReset;
					yield return BuildGashaDischargeGroup;
					yield return BuildGashaExtraReward;
					yield return BuildGashaPackage;
					yield return BuildGashaSale;
					yield return BuildGift;
					yield return BuildGuideMessage;
					yield return BuildGuideVoice;
					yield return BuildHomeObject;
					yield return BuildInformation;
					yield return BuildInformationGift;
					yield return BuildItem;
					yield return BuildItemBatchProgress;
					yield return BuildItemCategory;
					yield return BuildItemSet;
					yield return BuildJob;
					yield return BuildJukebox;
					yield return BuildLoginBonus;
					yield return BuildLoginBonusGroup;
					yield return BuildLoginBonusWords;
					yield return BuildMasterUpdateDate;
					yield return BuildMessage;
					yield return BuildMinigameReward;
					yield return BuildNaviVoice;
					yield return BuildPremiumMember;
					yield return BuildPremiumMemberDailyBonus;
					// The 21 entries whose keys start with "quest" sit 90th to 110th, the largest
					// family in the list.
					yield return BuildQuest;
					yield return BuildQuestBoost;
					yield return BuildQuestCategory;
					yield return BuildQuestExemption;
					yield return BuildQuestGroup;
					yield return BuildQuestMission;
					yield return BuildQuestOrder;
					yield return BuildQuestRanking;
					yield return BuildQuestRankingItem;
					yield return BuildQuestRankingRankCategory;
					yield return BuildQuestRankingReward;
					yield return BuildQuestRankingRewardDetail;
					yield return BuildQuestResultRank;
					yield return BuildQuestReward;
					yield return BuildQuestScene;
					yield return BuildQuestSceneDropChance;
					yield return BuildQuestSchedule;
					yield return BuildQuestWave;
					yield return BuildQuestWaveEnemy;
					yield return BuildQuestWaveEnemyDrop;
					yield return BuildQuestWaveEnemySummons;
					yield return BuildRankExp;
					yield return BuildRanking;
					yield return BuildRankingReward;
					yield return BuildRankingRewardDetail;
					yield return BuildRegisterBonus;
					yield return BuildResist;
					yield return BuildResistGroup;
					yield return BuildResultCode;
					yield return BuildShopCountReset;
					yield return BuildShopCurrency;
					yield return BuildShopProduct;
					yield return BuildSkill;
					yield return BuildSkillEffect;
					yield return BuildTips;
					yield return BuildTitle;
					yield return BuildTownFindMaterial;
					yield return BuildTutorial;
					yield return BuildTutorialProvision;
					yield return BuildVipRankExp;
					// Last of the 130 yields; the number of entries from BuildAchievement to here
					// is the value Count has to match.
					yield return BuildVipRankReward;
				}
			}

			/// <summary>
			/// Resolves a table name to its factory by exact, case-sensitive string match, so
			/// "Achievement" or " achievement" find nothing. Unknown names and null both land in
			/// default and return null, so callers must check before invoking. Example:
			/// GetBuilder("quest_wave")() yields a new Model.Master.QuestWave, while
			/// GetBuilder("quest_waves") returns null.
			/// </summary>
			public static Builder GetBuilder( string TableName ) {
				switch( TableName ) {
				// Keys are whole names: "achievement" does not also match "achievement_group" or
				// "achievement_reward"; each has its own case.
				case "achievement":
					return BuildAchievement;
				case "achievement_group":
					return BuildAchievementGroup;
				case "achievement_group_reward":
					return BuildAchievementGroupReward;
				case "achievement_reward":
					return BuildAchievementReward;
				case "arena_quest":
					return BuildArenaQuest;
				case "arena_quest_drop_rate":
					return BuildArenaQuestDropRate;
				case "arena_quest_party":
					return BuildArenaQuestParty;
				case "arena_quest_party_level":
					return BuildArenaQuestPartyLevel;
				case "arena_rank":
					return BuildArenaRank;
				case "arena_reward":
					return BuildArenaReward;
				case "arena_reward_detail":
					return BuildArenaRewardDetail;
				case "arena_season":
					return BuildArenaSeason;
				case "arena_season_group":
					return BuildArenaSeasonGroup;
				case "arena_winning_bonus":
					return BuildArenaWinningBonus;
				// Keys are not derived mechanically from method names: BuildAssetbundleVersion
				// sits under "assetbundle_version", not "asset_bundle_version". A new entry must
				// copy the exact table name.
				case "assetbundle_version":
					return BuildAssetbundleVersion;
				case "attribute":
					return BuildAttribute;
				case "barter":
					return BuildBarter;
				case "barter_demand":
					return BuildBarterDemand;
				case "barter_material":
					return BuildBarterMaterial;
				case "battle_prize":
					return BuildBattlePrize;
				case "battle_prize_detail":
					return BuildBattlePrizeDetail;
				case "beginner_provision":
					return BuildBeginnerProvision;
				case "boost":
					return BuildBoost;
				case "boost_event":
					return BuildBoostEvent;
				case "character":
					return BuildCharacter;
				case "character_create_reference":
					return BuildCharacterCreateReference;
				case "character_crosstalk":
					return BuildCharacterCrosstalk;
				case "character_crosstalk_condition":
					return BuildCharacterCrosstalkCondition;
				case "character_evolution":
					return BuildCharacterEvolution;
				case "character_exp":
					return BuildCharacterExp;
				case "character_form":
					return BuildCharacterForm;
				case "character_friendly_exp":
					return BuildCharacterFriendlyExp;
				case "character_friendly_quest":
					return BuildCharacterFriendlyQuest;
				case "character_liking":
					return BuildCharacterLiking;
				case "character_liking_words":
					return BuildCharacterLikingWords;
				case "character_max_level":
					return BuildCharacterMaxLevel;
				case "character_model":
					return BuildCharacterModel;
				case "character_skill":
					return BuildCharacterSkill;
				case "character_voice":
					return BuildCharacterVoice;
				case "chat_stamp":
					return BuildChatStamp;
				case "client_version":
					return BuildClientVersion;
				case "color_category":
					return BuildColorCategory;
				case "constant_property":
					return BuildConstantProperty;
				case "data_drain":
					return BuildDataDrain;
				case "data_drain_drop":
					return BuildDataDrainDrop;
				case "drain_tree":
					return BuildDrainTree;
				case "drain_tree_condition":
					return BuildDrainTreeCondition;
				case "drain_tree_key":
					return BuildDrainTreeKey;
				case "enemy":
					return BuildEnemy;
				case "enemy_action":
					return BuildEnemyAction;
				case "enemy_attribute_group":
					return BuildEnemyAttributeGroup;
				case "enemy_condition":
					return BuildEnemyCondition;
				case "enemy_drop":
					return BuildEnemyDrop;
				case "enemy_exp":
					return BuildEnemyExp;
				case "enemy_pattern":
					return BuildEnemyPattern;
				case "enemy_pattern_sequence":
					return BuildEnemyPatternSequence;
				case "enemy_skill":
					return BuildEnemySkill;
				case "equipment":
					return BuildEquipment;
				case "equipment_exp":
					return BuildEquipmentExp;
				case "equipment_option":
					return BuildEquipmentOption;
				case "event":
					return BuildEvent;
				case "event_point":
					return BuildEventPoint;
				case "gasha":
					return BuildGasha;
				case "gasha_count_reset":
					return BuildGashaCountReset;
				case "gasha_discharge_group":
					return BuildGashaDischargeGroup;
				case "gasha_extra_reward":
					return BuildGashaExtraReward;
				case "gasha_package":
					return BuildGashaPackage;
				case "gasha_sale":
					return BuildGashaSale;
				case "gift":
					return BuildGift;
				case "guide_message":
					return BuildGuideMessage;
				case "guide_voice":
					return BuildGuideVoice;
				case "home_object":
					return BuildHomeObject;
				case "information":
					return BuildInformation;
				case "information_gift":
					return BuildInformationGift;
				case "item":
					return BuildItem;
				case "item_batch_progress":
					return BuildItemBatchProgress;
				case "item_category":
					return BuildItemCategory;
				case "item_set":
					return BuildItemSet;
				case "job":
					return BuildJob;
				case "jukebox":
					return BuildJukebox;
				case "login_bonus":
					return BuildLoginBonus;
				case "login_bonus_group":
					return BuildLoginBonusGroup;
				case "login_bonus_words":
					return BuildLoginBonusWords;
				case "master_update_date":
					return BuildMasterUpdateDate;
				case "message":
					return BuildMessage;
				case "minigame_reward":
					return BuildMinigameReward;
				case "navi_voice":
					return BuildNaviVoice;
				case "premium_member":
					return BuildPremiumMember;
				case "premium_member_daily_bonus":
					return BuildPremiumMemberDailyBonus;
				case "quest":
					return BuildQuest;
				case "quest_boost":
					return BuildQuestBoost;
				case "quest_category":
					return BuildQuestCategory;
				case "quest_exemption":
					return BuildQuestExemption;
				case "quest_group":
					return BuildQuestGroup;
				case "quest_mission":
					return BuildQuestMission;
				case "quest_order":
					return BuildQuestOrder;
				case "quest_ranking":
					return BuildQuestRanking;
				case "quest_ranking_item":
					return BuildQuestRankingItem;
				case "quest_ranking_rank_category":
					return BuildQuestRankingRankCategory;
				case "quest_ranking_reward":
					return BuildQuestRankingReward;
				case "quest_ranking_reward_detail":
					return BuildQuestRankingRewardDetail;
				case "quest_result_rank":
					return BuildQuestResultRank;
				case "quest_reward":
					return BuildQuestReward;
				case "quest_scene":
					return BuildQuestScene;
				case "quest_scene_drop_chance":
					return BuildQuestSceneDropChance;
				case "quest_schedule":
					return BuildQuestSchedule;
				case "quest_wave":
					return BuildQuestWave;
				case "quest_wave_enemy":
					return BuildQuestWaveEnemy;
				case "quest_wave_enemy_drop":
					return BuildQuestWaveEnemyDrop;
				// Longest key in the table; multi-word class names become underscore-joined
				// lowercase words, as here for QuestWaveEnemySummons.
				case "quest_wave_enemy_summons":
					return BuildQuestWaveEnemySummons;
				case "rank_exp":
					return BuildRankExp;
				case "ranking":
					return BuildRanking;
				case "ranking_reward":
					return BuildRankingReward;
				case "ranking_reward_detail":
					return BuildRankingRewardDetail;
				case "register_bonus":
					return BuildRegisterBonus;
				case "resist":
					return BuildResist;
				case "resist_group":
					return BuildResistGroup;
				case "result_code":
					return BuildResultCode;
				case "shop_count_reset":
					return BuildShopCountReset;
				case "shop_currency":
					return BuildShopCurrency;
				case "shop_product":
					return BuildShopProduct;
				case "skill":
					return BuildSkill;
				case "skill_effect":
					return BuildSkillEffect;
				case "tips":
					return BuildTips;
				case "title":
					return BuildTitle;
				case "town_find_material":
					return BuildTownFindMaterial;
				case "tutorial":
					return BuildTutorial;
				case "tutorial_provision":
					return BuildTutorialProvision;
				case "vip_rank_exp":
					return BuildVipRankExp;
				case "vip_rank_reward":
					return BuildVipRankReward;
				// Any name outside the 130 keys, including null, which a string switch sends to
				// default rather than throwing.
				default:
					return null;
				}
			}
			/// <summary>
			/// Lists the same 130 names as GetBuilder a second time, as fall-through labels. Today
			/// IsMaster(name) is true exactly when GetBuilder(name) is non-null, but the two lists
			/// are independent and must be edited together. Matching is exact and case-sensitive.
			/// </summary>
			public static bool IsMaster( string TableName ) {
				switch( TableName ) {
				// Every label falls through to the single return true below.
				case "achievement":
				case "achievement_group":
				case "achievement_group_reward":
				case "achievement_reward":
				case "arena_quest":
				case "arena_quest_drop_rate":
				case "arena_quest_party":
				case "arena_quest_party_level":
				case "arena_rank":
				case "arena_reward":
				case "arena_reward_detail":
				case "arena_season":
				case "arena_season_group":
				case "arena_winning_bonus":
				case "assetbundle_version":
				case "attribute":
				case "barter":
				case "barter_demand":
				case "barter_material":
				case "battle_prize":
				case "battle_prize_detail":
				case "beginner_provision":
				case "boost":
				case "boost_event":
				case "character":
				case "character_create_reference":
				case "character_crosstalk":
				case "character_crosstalk_condition":
				case "character_evolution":
				case "character_exp":
				case "character_form":
				case "character_friendly_exp":
				case "character_friendly_quest":
				case "character_liking":
				case "character_liking_words":
				case "character_max_level":
				case "character_model":
				case "character_skill":
				case "character_voice":
				case "chat_stamp":
				case "client_version":
				case "color_category":
				case "constant_property":
				case "data_drain":
				case "data_drain_drop":
				case "drain_tree":
				case "drain_tree_condition":
				case "drain_tree_key":
				case "enemy":
				case "enemy_action":
				case "enemy_attribute_group":
				case "enemy_condition":
				case "enemy_drop":
				case "enemy_exp":
				case "enemy_pattern":
				case "enemy_pattern_sequence":
				case "enemy_skill":
				case "equipment":
				case "equipment_exp":
				case "equipment_option":
				case "event":
				case "event_point":
				case "gasha":
				case "gasha_count_reset":
				case "gasha_discharge_group":
				case "gasha_extra_reward":
				case "gasha_package":
				case "gasha_sale":
				case "gift":
				case "guide_message":
				case "guide_voice":
				case "home_object":
				case "information":
				case "information_gift":
				case "item":
				case "item_batch_progress":
				case "item_category":
				case "item_set":
				case "job":
				case "jukebox":
				case "login_bonus":
				case "login_bonus_group":
				case "login_bonus_words":
				case "master_update_date":
				case "message":
				case "minigame_reward":
				case "navi_voice":
				case "premium_member":
				case "premium_member_daily_bonus":
				case "quest":
				case "quest_boost":
				case "quest_category":
				case "quest_exemption":
				case "quest_group":
				case "quest_mission":
				case "quest_order":
				case "quest_ranking":
				case "quest_ranking_item":
				case "quest_ranking_rank_category":
				case "quest_ranking_reward":
				case "quest_ranking_reward_detail":
				case "quest_result_rank":
				case "quest_reward":
				case "quest_scene":
				case "quest_scene_drop_chance":
				case "quest_schedule":
				case "quest_wave":
				case "quest_wave_enemy":
				case "quest_wave_enemy_drop":
				case "quest_wave_enemy_summons":
				case "rank_exp":
				case "ranking":
				case "ranking_reward":
				case "ranking_reward_detail":
				case "register_bonus":
				case "resist":
				case "resist_group":
				case "result_code":
				case "shop_count_reset":
				case "shop_currency":
				case "shop_product":
				case "skill":
				case "skill_effect":
				case "tips":
				case "title":
				case "town_find_material":
				case "tutorial":
				case "tutorial_provision":
				case "vip_rank_exp":
				case "vip_rank_reward":
					return true;
				}
				// Reached for any other string and for null, since a null switch value matches no
				// case label.
				return false;
			}

			/// <summary>
			/// This is hard-coded and must equal the number of builders that Builders yields, which
			/// is 130 now. Nothing derives it from the list, so it goes stale when a table is added
			/// or removed without updating it.
			/// </summary>
			public static int Count {
				get {
					// Returned as a constant, so reading Count builds no models and does not walk
					// Builders.
					return 130;
				}
			}

			/// <summary>
			/// Every Build method below follows this shape. It allocates a new object on each call,
			/// caches nothing, and returns it as ModelBaseForMaster, which compiles only while the
			/// Model.Master class converts to that base. Two calls give two distinct instances that
			/// the caller owns.
			/// </summary>
			public static ModelBaseForMaster BuildAchievement() {
				return new Model.Master.Achievement();
			}

			public static ModelBaseForMaster BuildAchievementGroup() {
				return new Model.Master.AchievementGroup();
			}

			public static ModelBaseForMaster BuildAchievementGroupReward() {
				return new Model.Master.AchievementGroupReward();
			}

			public static ModelBaseForMaster BuildAchievementReward() {
				return new Model.Master.AchievementReward();
			}

			/// <summary>
			/// Reached through the key "arena_quest" and the 5th entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildArenaQuest() {
				return new Model.Master.ArenaQuest();
			}

			public static ModelBaseForMaster BuildArenaQuestDropRate() {
				return new Model.Master.ArenaQuestDropRate();
			}

			public static ModelBaseForMaster BuildArenaQuestParty() {
				return new Model.Master.ArenaQuestParty();
			}

			public static ModelBaseForMaster BuildArenaQuestPartyLevel() {
				return new Model.Master.ArenaQuestPartyLevel();
			}

			public static ModelBaseForMaster BuildArenaRank() {
				return new Model.Master.ArenaRank();
			}

			public static ModelBaseForMaster BuildArenaReward() {
				return new Model.Master.ArenaReward();
			}

			public static ModelBaseForMaster BuildArenaRewardDetail() {
				return new Model.Master.ArenaRewardDetail();
			}

			public static ModelBaseForMaster BuildArenaSeason() {
				return new Model.Master.ArenaSeason();
			}

			public static ModelBaseForMaster BuildArenaSeasonGroup() {
				return new Model.Master.ArenaSeasonGroup();
			}

			public static ModelBaseForMaster BuildArenaWinningBonus() {
				return new Model.Master.ArenaWinningBonus();
			}

			public static ModelBaseForMaster BuildAssetbundleVersion() {
				return new Model.Master.AssetbundleVersion();
			}

			/// <summary>
			/// The fully qualified Model.Master.Attribute fixes the created type regardless of
			/// which other namespaces are in scope.
			/// </summary>
			public static ModelBaseForMaster BuildAttribute() {
				return new Model.Master.Attribute();
			}

			public static ModelBaseForMaster BuildBarter() {
				return new Model.Master.Barter();
			}

			public static ModelBaseForMaster BuildBarterDemand() {
				return new Model.Master.BarterDemand();
			}

			public static ModelBaseForMaster BuildBarterMaterial() {
				return new Model.Master.BarterMaterial();
			}

			public static ModelBaseForMaster BuildBattlePrize() {
				return new Model.Master.BattlePrize();
			}

			public static ModelBaseForMaster BuildBattlePrizeDetail() {
				return new Model.Master.BattlePrizeDetail();
			}

			public static ModelBaseForMaster BuildBeginnerProvision() {
				return new Model.Master.BeginnerProvision();
			}

			public static ModelBaseForMaster BuildBoost() {
				return new Model.Master.Boost();
			}

			public static ModelBaseForMaster BuildBoostEvent() {
				return new Model.Master.BoostEvent();
			}

			/// <summary>
			/// Reached through the key "character" and the 25th entry of Builders, first of the
			/// character family.
			/// </summary>
			public static ModelBaseForMaster BuildCharacter() {
				return new Model.Master.Character();
			}

			public static ModelBaseForMaster BuildCharacterCreateReference() {
				return new Model.Master.CharacterCreateReference();
			}

			public static ModelBaseForMaster BuildCharacterCrosstalk() {
				return new Model.Master.CharacterCrosstalk();
			}

			public static ModelBaseForMaster BuildCharacterCrosstalkCondition() {
				return new Model.Master.CharacterCrosstalkCondition();
			}

			public static ModelBaseForMaster BuildCharacterEvolution() {
				return new Model.Master.CharacterEvolution();
			}

			public static ModelBaseForMaster BuildCharacterExp() {
				return new Model.Master.CharacterExp();
			}

			public static ModelBaseForMaster BuildCharacterForm() {
				return new Model.Master.CharacterForm();
			}

			public static ModelBaseForMaster BuildCharacterFriendlyExp() {
				return new Model.Master.CharacterFriendlyExp();
			}

			public static ModelBaseForMaster BuildCharacterFriendlyQuest() {
				return new Model.Master.CharacterFriendlyQuest();
			}

			public static ModelBaseForMaster BuildCharacterLiking() {
				return new Model.Master.CharacterLiking();
			}

			public static ModelBaseForMaster BuildCharacterLikingWords() {
				return new Model.Master.CharacterLikingWords();
			}

			public static ModelBaseForMaster BuildCharacterMaxLevel() {
				return new Model.Master.CharacterMaxLevel();
			}

			public static ModelBaseForMaster BuildCharacterModel() {
				return new Model.Master.CharacterModel();
			}

			public static ModelBaseForMaster BuildCharacterSkill() {
				return new Model.Master.CharacterSkill();
			}

			public static ModelBaseForMaster BuildCharacterVoice() {
				return new Model.Master.CharacterVoice();
			}

			public static ModelBaseForMaster BuildChatStamp() {
				return new Model.Master.ChatStamp();
			}

			public static ModelBaseForMaster BuildClientVersion() {
				return new Model.Master.ClientVersion();
			}

			public static ModelBaseForMaster BuildColorCategory() {
				return new Model.Master.ColorCategory();
			}

			public static ModelBaseForMaster BuildConstantProperty() {
				return new Model.Master.ConstantProperty();
			}

			public static ModelBaseForMaster BuildDataDrain() {
				return new Model.Master.DataDrain();
			}

			public static ModelBaseForMaster BuildDataDrainDrop() {
				return new Model.Master.DataDrainDrop();
			}

			public static ModelBaseForMaster BuildDrainTree() {
				return new Model.Master.DrainTree();
			}

			public static ModelBaseForMaster BuildDrainTreeCondition() {
				return new Model.Master.DrainTreeCondition();
			}

			public static ModelBaseForMaster BuildDrainTreeKey() {
				return new Model.Master.DrainTreeKey();
			}

			/// <summary>
			/// Reached through the key "enemy" and the 49th entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildEnemy() {
				return new Model.Master.Enemy();
			}

			public static ModelBaseForMaster BuildEnemyAction() {
				return new Model.Master.EnemyAction();
			}

			public static ModelBaseForMaster BuildEnemyAttributeGroup() {
				return new Model.Master.EnemyAttributeGroup();
			}

			public static ModelBaseForMaster BuildEnemyCondition() {
				return new Model.Master.EnemyCondition();
			}

			public static ModelBaseForMaster BuildEnemyDrop() {
				return new Model.Master.EnemyDrop();
			}

			public static ModelBaseForMaster BuildEnemyExp() {
				return new Model.Master.EnemyExp();
			}

			public static ModelBaseForMaster BuildEnemyPattern() {
				return new Model.Master.EnemyPattern();
			}

			public static ModelBaseForMaster BuildEnemyPatternSequence() {
				return new Model.Master.EnemyPatternSequence();
			}

			public static ModelBaseForMaster BuildEnemySkill() {
				return new Model.Master.EnemySkill();
			}

			/// <summary>
			/// Reached through the key "equipment" and the 58th entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildEquipment() {
				return new Model.Master.Equipment();
			}

			public static ModelBaseForMaster BuildEquipmentExp() {
				return new Model.Master.EquipmentExp();
			}

			public static ModelBaseForMaster BuildEquipmentOption() {
				return new Model.Master.EquipmentOption();
			}

			/// <summary>
			/// The full qualification fixes the type named Event to the one in Model.Master, as for
			/// Attribute and Message.
			/// </summary>
			public static ModelBaseForMaster BuildEvent() {
				return new Model.Master.Event();
			}

			public static ModelBaseForMaster BuildEventPoint() {
				return new Model.Master.EventPoint();
			}

			/// <summary>
			/// Reached through the key "gasha" and the 63rd entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildGasha() {
				return new Model.Master.Gasha();
			}

			public static ModelBaseForMaster BuildGashaCountReset() {
				return new Model.Master.GashaCountReset();
			}

			public static ModelBaseForMaster BuildGashaDischargeGroup() {
				return new Model.Master.GashaDischargeGroup();
			}

			public static ModelBaseForMaster BuildGashaExtraReward() {
				return new Model.Master.GashaExtraReward();
			}

			public static ModelBaseForMaster BuildGashaPackage() {
				return new Model.Master.GashaPackage();
			}

			public static ModelBaseForMaster BuildGashaSale() {
				return new Model.Master.GashaSale();
			}

			public static ModelBaseForMaster BuildGift() {
				return new Model.Master.Gift();
			}

			public static ModelBaseForMaster BuildGuideMessage() {
				return new Model.Master.GuideMessage();
			}

			public static ModelBaseForMaster BuildGuideVoice() {
				return new Model.Master.GuideVoice();
			}

			public static ModelBaseForMaster BuildHomeObject() {
				return new Model.Master.HomeObject();
			}

			public static ModelBaseForMaster BuildInformation() {
				return new Model.Master.Information();
			}

			public static ModelBaseForMaster BuildInformationGift() {
				return new Model.Master.InformationGift();
			}

			/// <summary>
			/// Reached through the key "item" and the 75th entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildItem() {
				return new Model.Master.Item();
			}

			public static ModelBaseForMaster BuildItemBatchProgress() {
				return new Model.Master.ItemBatchProgress();
			}

			public static ModelBaseForMaster BuildItemCategory() {
				return new Model.Master.ItemCategory();
			}

			public static ModelBaseForMaster BuildItemSet() {
				return new Model.Master.ItemSet();
			}

			public static ModelBaseForMaster BuildJob() {
				return new Model.Master.Job();
			}

			public static ModelBaseForMaster BuildJukebox() {
				return new Model.Master.Jukebox();
			}

			public static ModelBaseForMaster BuildLoginBonus() {
				return new Model.Master.LoginBonus();
			}

			public static ModelBaseForMaster BuildLoginBonusGroup() {
				return new Model.Master.LoginBonusGroup();
			}

			public static ModelBaseForMaster BuildLoginBonusWords() {
				return new Model.Master.LoginBonusWords();
			}

			/// <summary>
			/// Reached through the key "master_update_date" and the 84th entry; it is built and
			/// created like every other master table here.
			/// </summary>
			public static ModelBaseForMaster BuildMasterUpdateDate() {
				return new Model.Master.MasterUpdateDate();
			}

			public static ModelBaseForMaster BuildMessage() {
				return new Model.Master.Message();
			}

			public static ModelBaseForMaster BuildMinigameReward() {
				return new Model.Master.MinigameReward();
			}

			public static ModelBaseForMaster BuildNaviVoice() {
				return new Model.Master.NaviVoice();
			}

			public static ModelBaseForMaster BuildPremiumMember() {
				return new Model.Master.PremiumMember();
			}

			public static ModelBaseForMaster BuildPremiumMemberDailyBonus() {
				return new Model.Master.PremiumMemberDailyBonus();
			}

			/// <summary>
			/// Reached through the key "quest" and the 90th entry of Builders, first of the 21
			/// quest entries.
			/// </summary>
			public static ModelBaseForMaster BuildQuest() {
				return new Model.Master.Quest();
			}

			public static ModelBaseForMaster BuildQuestBoost() {
				return new Model.Master.QuestBoost();
			}

			public static ModelBaseForMaster BuildQuestCategory() {
				return new Model.Master.QuestCategory();
			}

			public static ModelBaseForMaster BuildQuestExemption() {
				return new Model.Master.QuestExemption();
			}

			public static ModelBaseForMaster BuildQuestGroup() {
				return new Model.Master.QuestGroup();
			}

			public static ModelBaseForMaster BuildQuestMission() {
				return new Model.Master.QuestMission();
			}

			public static ModelBaseForMaster BuildQuestOrder() {
				return new Model.Master.QuestOrder();
			}

			public static ModelBaseForMaster BuildQuestRanking() {
				return new Model.Master.QuestRanking();
			}

			public static ModelBaseForMaster BuildQuestRankingItem() {
				return new Model.Master.QuestRankingItem();
			}

			public static ModelBaseForMaster BuildQuestRankingRankCategory() {
				return new Model.Master.QuestRankingRankCategory();
			}

			public static ModelBaseForMaster BuildQuestRankingReward() {
				return new Model.Master.QuestRankingReward();
			}

			public static ModelBaseForMaster BuildQuestRankingRewardDetail() {
				return new Model.Master.QuestRankingRewardDetail();
			}

			public static ModelBaseForMaster BuildQuestResultRank() {
				return new Model.Master.QuestResultRank();
			}

			public static ModelBaseForMaster BuildQuestReward() {
				return new Model.Master.QuestReward();
			}

			public static ModelBaseForMaster BuildQuestScene() {
				return new Model.Master.QuestScene();
			}

			public static ModelBaseForMaster BuildQuestSceneDropChance() {
				return new Model.Master.QuestSceneDropChance();
			}

			public static ModelBaseForMaster BuildQuestSchedule() {
				return new Model.Master.QuestSchedule();
			}

			public static ModelBaseForMaster BuildQuestWave() {
				return new Model.Master.QuestWave();
			}

			public static ModelBaseForMaster BuildQuestWaveEnemy() {
				return new Model.Master.QuestWaveEnemy();
			}

			public static ModelBaseForMaster BuildQuestWaveEnemyDrop() {
				return new Model.Master.QuestWaveEnemyDrop();
			}

			/// <summary>
			/// Reached through the key "quest_wave_enemy_summons" and the 110th entry, last of the
			/// quest family.
			/// </summary>
			public static ModelBaseForMaster BuildQuestWaveEnemySummons() {
				return new Model.Master.QuestWaveEnemySummons();
			}

			public static ModelBaseForMaster BuildRankExp() {
				return new Model.Master.RankExp();
			}

			public static ModelBaseForMaster BuildRanking() {
				return new Model.Master.Ranking();
			}

			public static ModelBaseForMaster BuildRankingReward() {
				return new Model.Master.RankingReward();
			}

			public static ModelBaseForMaster BuildRankingRewardDetail() {
				return new Model.Master.RankingRewardDetail();
			}

			public static ModelBaseForMaster BuildRegisterBonus() {
				return new Model.Master.RegisterBonus();
			}

			public static ModelBaseForMaster BuildResist() {
				return new Model.Master.Resist();
			}

			public static ModelBaseForMaster BuildResistGroup() {
				return new Model.Master.ResistGroup();
			}

			/// <summary>
			/// Reached through the key "result_code" and the 118th entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildResultCode() {
				return new Model.Master.ResultCode();
			}

			public static ModelBaseForMaster BuildShopCountReset() {
				return new Model.Master.ShopCountReset();
			}

			public static ModelBaseForMaster BuildShopCurrency() {
				return new Model.Master.ShopCurrency();
			}

			public static ModelBaseForMaster BuildShopProduct() {
				return new Model.Master.ShopProduct();
			}

			/// <summary>
			/// Reached through the key "skill" and the 122nd entry of Builders.
			/// </summary>
			public static ModelBaseForMaster BuildSkill() {
				return new Model.Master.Skill();
			}

			public static ModelBaseForMaster BuildSkillEffect() {
				return new Model.Master.SkillEffect();
			}

			public static ModelBaseForMaster BuildTips() {
				return new Model.Master.Tips();
			}

			public static ModelBaseForMaster BuildTitle() {
				return new Model.Master.Title();
			}

			public static ModelBaseForMaster BuildTownFindMaterial() {
				return new Model.Master.TownFindMaterial();
			}

			public static ModelBaseForMaster BuildTutorial() {
				return new Model.Master.Tutorial();
			}

			public static ModelBaseForMaster BuildTutorialProvision() {
				return new Model.Master.TutorialProvision();
			}

			public static ModelBaseForMaster BuildVipRankExp() {
				return new Model.Master.VipRankExp();
			}

			/// <summary>
			/// Reached through the key "vip_rank_reward" and the 130th, final entry.
			/// EnumerateModelsForDatabase yields it just before the LocalSaveData model.
			/// </summary>
			public static ModelBaseForMaster BuildVipRankReward() {
				return new Model.Master.VipRankReward();
			}
		}
	}
}
