using UnityEngine;

/// <summary>
/// The game's shared enums and constants, one set for every spelling the code uses: Constant.X,
/// global::Constant.X, and "using static Constant;" for the nested names. Values that come from
/// master data, the server or an array in the code follow that source; the comments say where a
/// value is only a plain choice that makes the code work.
/// </summary>
public static class Constant
{
	#region screen and battle camera

	/// <summary>UI root size. 16:9 as CameraAspectFitter expects; the width 640 is the one NavigateToPresent is written for.</summary>
	public const float ScreenWidth = 640f;
	public const float ScreenHeight = 360f;

	/// <summary>Rest pose of the battle cameras relative to their rig (plain values: the rig's own pose).</summary>
	public static readonly Vector3 DefaultCameraPosition = Vector3.zero;
	public static readonly Quaternion DefaultCameraRotation = Quaternion.identity;
	/// <summary>Unity's default field of view (plain value).</summary>
	public const float DefaultCameraFov = 60f;

	/// <summary>Follow camera of a normal attack (plain values; NormalAttackDirection serializes its own copies).</summary>
	public const float AttackMoveCameraDuration = 0.3f;
	public static readonly Vector3 PlayerAttackCameraPositionMin = new Vector3(0f, 1.5f, -6f);
	public static readonly Vector3 PlayerAttackCameraPositionMax = new Vector3(0f, 2.5f, -10f);
	public static readonly Quaternion PlayerAttackCameraRotationMin = Quaternion.Euler(10f, 55f, 0f);
	public static readonly Quaternion PlayerAttackCameraRotationMax = Quaternion.Euler(15f, 60f, 0f);
	public const float PlayerAttackCameraFov = 45f;

	#endregion

	#region battle timing

	/// <summary>Seconds of slow motion after the last enemy of a wave falls (plain value).</summary>
	public const float DeadSlowBattlePlayTime = 1.0f;
	public const float EnemyDeadSlowTimeScale = 0.3f;
	public const float DefaultBattlePlayTimeScale = 1.0f;

	/// <summary>Tolerance of UIWidgetExtenstions.IsEquarl (plain value).</summary>
	public const float DeltaForEquarlValue = 0.0001f;

	#endregion

	#region party

	/// <summary>Front members sit at party positions 1 to 4, supports at 5 to 8.</summary>
	public const int PartyFrontNumMax = 4;
	/// <summary>Players in one multi battle room (plain value).</summary>
	public const int MultiBattlePartyNumMax = 4;
	/// <summary>Key index of an arena player character stored on its own (plain value).</summary>
	public const int PlayerIndex = 0;

	#endregion

	#region animation names

	public const string AnimNeutral = "neutral";
	public const string AnimWin = "win";
	public const string AnimGuard = "guard";
	public const string AnimCounter = "counter";
	public const string AnimDown = "down";
	public const string AnimStandUp = "stand-up";
	public const string AnimDamageStun = "damage-stun";
	public const string AnimBattleStart = "battle-start";
	public const string AnimWaveIn = "wave-in";
	/// <summary>SkillAnimationEvent looks for this clip name too.</summary>
	public const string AnimStepFront = "step-front";
	public const string AnimSkill = "skill";
	public const string AnimSecondSkill = "skill-second";
	/// <summary>Followed by a two-digit index, e.g. "skill_01".</summary>
	public const string AnimSkillTemplate = "skill_";
	public const string AnimSingleGod = "god-single";
	/// <summary>{0} is the partner's slot in the joint motion.</summary>
	public const string AnimDoubleGod = "god-double_{0}";
	public const string AnimDeltaGod = "god-delta_{0}";

	public const string CameraAnimBattleStart = "cam_battle-start";
	public const string CameraAnimWaveIn = "cam_wave-in";
	/// <summary>Indexed by BattleUtility.GetBodySizeIndex, one entry a body size.</summary>
	public static readonly string[] CameraAnimDrain = { "cam_drain_s", "cam_drain_m", "cam_drain_l" };
	public static readonly string[] CameraAnimDoubleDrain = { "cam_drain-double_s", "cam_drain-double_m", "cam_drain-double_l" };
	public static readonly string[] CameraAnimDeltaDrain = { "cam_drain-delta_s", "cam_drain-delta_m", "cam_drain-delta_l" };

	/// <summary>{0} base model type, {1} weapon type, {2} clip index. Longer than the ten characters AnimatorControllerCustomizer cuts off.</summary>
	public const string SkillAnimationClipNameTemplate = "anim_{0:D2}_{1:D2}_skill_{2:D2}";
	public const string SkillAnimationClipNameWithoutNumber = "anim_{0:D2}_{1:D2}_skill_";
	/// <summary>{0} clip id, {1} index.</summary>
	public const string MonsterSkillAnimationClipNameTemplate = "anim_mon_skill_{0:D2}_{1:D2}";
	/// <summary>Each skill takes a first and a last clip slot.</summary>
	public const int SecondSkillAnimationIndex = 2;

	#endregion

	#region colours and sprites

	/// <summary>Damage number colours (plain values).</summary>
	public static readonly Color WindColor = new Color(0.4f, 1f, 0.4f);
	public static readonly Color PoizonColor = new Color(0.7f, 0.3f, 1f);
	public static readonly Color OtherPlayerAttackColor = new Color(0.7f, 0.7f, 0.7f);

	/// <summary>{0} is the element; the same sprite family the unit screens name as "A_UI_Cmn_Attribute_" + two digits.</summary>
	public const string AttributeIconFormat = "A_UI_Cmn_Attribute_{0:D2}";

	#endregion

	#region master data and server values

	/// <summary>Master numbering: 大剣 1, 双剣 2, ノロイツエ 3, then Bayonet and Scythe (EquipmetDetailManager).</summary>
	public enum WeaponType
	{
		None = 0,
		Heavy = 1,
		Light = 2,
		Magic = 3,
		Bayonet = 4,
		Scythe = 5,
	}

	/// <summary>Attribute ids 1 to 5 (E1 to E5 of the skill effect targets).</summary>
	public enum Element
	{
		None = 0,
		Fire = 1,
		Water = 2,
		Wood = 3,
		Holy = 4,
		Dark = 5,
	}

	/// <summary>Rarity 1 to 6 shows as N, N+, R, R+, SR, SR+.</summary>
	public enum Rarity
	{
		N = 1,
		NPlus,
		R,
		RPlus,
		SR,
		SRPlus,
	}

	/// <summary>
	/// Man and Woman index the "00_Man" and "01_Woman" animation folders; Male and Female are the
	/// same values under the equipment screens' names. 2 is the equipment master's unisex gender
	/// (Character.EquipmentGender), which EquipmetDetailManager keeps apart from Unisex; Monster
	/// follows the "04_Enemy" folder.
	/// </summary>
	public enum BaseModelType
	{
		Man = 0,
		Male = Man,
		Woman = 1,
		Female = Woman,
		Unisex = 3,
		Monster = 4,
	}

	/// <summary>Equipment master category: weapon 1, head 2, body 3, waist 4, back 5.</summary>
	public enum EquipmentCategory
	{
		Weapon = 1,
		HeadArmor = 2,
		UpperArmor = 3,
		LowerArmor = 4,
		BackArmor = 5,
		Head = HeadArmor,
		Body = UpperArmor,
		Leg = LowerArmor,
	}

	/// <summary>Head equipment locate points 1 to 3.</summary>
	public enum HeadLocatePoint
	{
		HeadLoc3 = 3,
	}

	/// <summary>Skill master category: 0 active, 1 leader (support skills are leader rows with the normal flag), 3 hearty; Equipment and Support take the free values.</summary>
	public enum SkillCategory
	{
		Active = 0,
		Leader = 1,
		Equipment = 2,
		Haty = 3,
		Support = 4,
	}

	public enum SpecialSkillCategory
	{
		Normal = 0,
	}

	/// <summary>Character form master type (plain value).</summary>
	public enum CharacterType
	{
		Origin = 1,
	}

	/// <summary>Enemy master type (plain value).</summary>
	public enum EnemyType
	{
		Human = 1,
	}

	/// <summary>Enemy size; UiEnemyTarget keeps one arrow scale a name.</summary>
	public enum Size
	{
		SS = 1,
		S,
		M,
		L,
		LL,
	}

	/// <summary>Skill effect type (plain values from 1).</summary>
	public enum SkillType
	{
		Damage = 1,
		Recover,
		Cure,
		Enchant,
		Counter,
	}

	/// <summary>Value type of enchants and effects; Original is what BattleDevelopTools shows without data.</summary>
	public enum ValueType
	{
		Original = 0,
		Fixed,
		Ratio,
		IncreaseFixed,
		DecreaseFixed,
	}

	/// <summary>Effect range: 0 single and 1 all, as the skill master notes; the ally ranges follow.</summary>
	public enum SkillRange
	{
		Single = 0,
		Multi,
		Self,
		User,
		Party,
	}

	/// <summary>Condition type of skill effects (plain values from 1).</summary>
	public enum SkillConditionType
	{
		EnchantTarget = 1,
		AdvantageEnchantRate,
		IgnoreAdvantageEnchantRate,
	}

	/// <summary>Battles a passive effect works in (plain values).</summary>
	public enum SkillEffectiveBattleCategory
	{
		All = 0,
		ArenaAttack,
		ArenaDefense,
	}

	/// <summary>Stored and restored as numbers only; no member is named by the code.</summary>
	public enum SkillAvailablePhase
	{
	}

	public enum SkillCombiCategory
	{
	}

	/// <summary>Animation transition of a skill (master anim_trans_type).</summary>
	public enum AnimationTransType
	{
		None = 0,
		FirstStateTrans,
		SecondStateTrans,
	}

	public enum AttackType
	{
		None = 0,
		AbnormalDamage = 1,
	}

	public enum AttackRangeType
	{
		None = 0,
		Short = 1,
	}

	/// <summary>
	/// Enchant kinds. CharacterEnchantObserver keeps one slot a value, so the values stay
	/// contiguous from 0: the active enchants in the order the battle log lists them, then the
	/// passive ones in the order PassiveSkillPattern creates them.
	/// </summary>
	public enum EnchantType
	{
		None = 0,
		Speed,
		Damage,
		Physical,
		Recover,
		HitPointRegeneration,
		SkillPointRegeneration,
		Poison,
		Paralyze,
		Curse,
		Sleep,
		Freeze,
		ComboTimeExtend,
		YellDamage,
		Invincible,
		Flinch,
		Burn,
		Shield,
		IgnoreDefense,
		InvalidateDisenchant,
		Provocation,
		Guts,
		ComboBonusDamageUp,
		SpecialShield,
		PassiveIncreaseSpeed,
		PassiveIncreaseDamage,
		PassiveIncreasePhysical,
		PassiveHitPointRegeneration,
		PassiveHitPointDrain,
		PassiveDamageReduce,
		PassiveAbnormalStatusResist,
		PassiveAbnormalStatusProbablity,
		PassiveInvalidateAbnormalStatus,
		PassiveGainHitPoint,
		PassiveGainSkillPoint,
		PassiveIncreaseExperiencePoint,
		PassiveIncreaseGold,
		PassiveIncreaseDropRate,
		PassiveGuts,
		PassiveIncreaseSkillPointRecovery,
		PassiveIncreaseHitPoint,
		PassiveReduceGuardDelay,
	}

	public enum EnchantHitType
	{
		Overlap = 0,
		Success,
		Failure,
		NotTarget,
		Regist,
	}

	/// <summary>Data drain kind: the data_drain id is this value + 1 (sprites 01 to 03).</summary>
	public enum DataDrainType
	{
		Damage = 0,
		Recover,
		Disenchant,
	}

	/// <summary>
	/// Battle drop category. 1 to 9 follow the order of the server's
	/// Network.BattleBaseEndBattleDrop.Constants.Category, whose TypeDependent (0) an Item drop
	/// maps to; CrystalBall follows.
	/// </summary>
	public enum DropItemType
	{
		Item = 0,
		HitPointRecover,
		SkillPointRecover,
		Enchant,
		VirusCore,
		Money,
		Chest,
		GoldCoin,
		SilverCoin,
		BronzCoin,
		CrystalBall,
	}

	public enum DropTimingType
	{
	}

	/// <summary>
	/// Reward object type. 1 to 5 match the server's Network.BattleBaseEndBattleDrop.Constants.Type
	/// (Item, Gold, Equipment, Unit, Coin); the rest follow in the order UIRewardList handles them.
	/// </summary>
	public enum ObjectType
	{
		TYPE_ITEM = 1,
		TYPE_GOLD,
		TYPE_EQUIPMENT,
		TYPE_CHARACTER,
		TYPE_CURRENCY,
		TYPE_CHAT_STAMP,
		TYPE_TITLE,
		TYPE_FRIEND_POINT,
		TYPE_LOST_PIECE,
		TYPE_ARENA_MEDAL,
		TYPE_EVENT_POINT,
		TYPE_SOUL_PIECE,
		TYPE_ARM_PIECE,
	}

	/// <summary>Item master category (plain value).</summary>
	public enum ItemCategory
	{
		RecoverEnergy = 1,
	}

	public enum EquipmentFusionStatus
	{
		Fusion_Disable = 1,
	}

	/// <summary>Arena history type: 0 attack, 1 defense (ChatArena).</summary>
	public enum ArenaHistoryType
	{
		Attack = 0,
		Defense = 1,
	}

	/// <summary>Crosstalk master timing (plain values from 1).</summary>
	public enum CrossTalkTiming
	{
		NormalWaveStart = 1,
		BossWaveStart,
		HitPointLow,
		SkillPointMax,
		EnemySkill,
		DrainGaugeMax,
		EnemyHitPointLow,
		CoopPlayerHitPointLow,
	}

	/// <summary>Result grade: the sprite table is B, A, S for 0 to 2.</summary>
	public enum ResultRank
	{
		WIPED = 3,
	}

	#endregion

	#region battle state

	public enum BattleType
	{
		Single = 0,
		Multi,
		Arena,
		Tutorial,
	}

	/// <summary>Index into AutoBattle.RengekiState.</summary>
	public enum E_BATTLEMODE
	{
		SINGLE = 0,
		MULTI = 1,
	}

	public enum PhaseType
	{
		Initialize = 0,
		Standby,
		Wait,
		Demo,
		Active,
		DataDrain,
		SyncDataDrain,
		NextWavePhase,
		DropChancePhase,
		ExCharaTrespassing,
		BattleEndRestTime,
		Result,
		GameOver,
		Continue,
		DeadLine,
	}

	public enum CmdType
	{
		Neutral = 0,
		NormalAttack,
		NormalSkill,
		Guard,
		CounterNeutral,
		Down,
	}

	public enum EnemyActionType
	{
		None = 0,
		NormalAttack,
		NormalSkill,
	}

	public enum RengekiStateType
	{
		ModeNone = 0,
		PlayRengekiFinish,
	}

	public enum ComboResultType
	{
		None = 0,
		Good,
		Nice,
		Great,
		Excellent,
		Fantastic,
	}

	public enum ElementAdvantageType
	{
		None = 0,
		Advantage,
		DisAdvantage,
	}

	/// <summary>0 is left for plain damage, the default branch of DamagePopupCreator.</summary>
	public enum DamageType
	{
		Poizon = 1,
		Recover,
		OtherPlayerAttack,
		BigDamageToParty,
		BigDamageToUnit,
	}

	public enum DamageMotionType
	{
		None = 0,
	}

	public enum FinishType
	{
		Normal = 0,
	}

	public enum ResultScoreType
	{
		ClearTime = 0,
		ComboCount,
		RengekiCount,
	}

	/// <summary>Index into DirectionContainer's list; no member is named by the code.</summary>
	public enum DirectionType
	{
	}

	public enum ChatCategory
	{
		None = 0,
		OneTap,
		Stamp,
	}

	#endregion

	public static class Arena
	{
		/// <summary>0 and 1 are the open and private arenas that BattleUserData describes.</summary>
		public enum ArenaType
		{
			History = 2,
		}

		/// <summary>0 is a battle against a player (plain value).</summary>
		public enum BattleType
		{
			NPC = 1,
		}
	}

	public static class Character
	{
		public enum AnimationCategory
		{
			Battle = 0,
			Home,
			HomeMove,
			Customize,
			Lobby,
			SpecialPresent,
		}

		/// <summary>Master values 10, 20, 30...; no member is named by the code.</summary>
		public enum BodySize
		{
		}

		public enum BustSize
		{
		}

		/// <summary>Equipment master gender 2 fits both bodies.</summary>
		public enum EquipmentGender
		{
			Unisex = 2,
		}

		/// <summary>Parts an equipment hides (MasterInformationExtensions.GetEquipmentHideFlags).</summary>
		[System.Flags]
		public enum EquipmentHideFlags
		{
			Hair = 1,
		}
	}

	public static class CharacterVoice
	{
		/// <summary>Voice master timing; Common is 0 and the battle timings follow in the order CharacterVoicePlayer handles them.</summary>
		public enum Timing
		{
			Common = 0,
			BattleBattleStart,
			BattleBattleWin,
			BattleBattleLose,
			BattleContinue,
			BattleRetire,
			BattleAttack,
			BattleDamage,
			BattleDamageMiddle,
			BattleDamageLarge,
			BattleDown,
			BattleFreeze,
			BattleSkillOk,
			BattleSkillCutin,
			BattleSkill,
			BattleSkillCounter,
			BattleSkillMagic,
			BattleSkillHealSelf,
			BattleSkillHealAll,
			BattleSkillBuff,
			BattleRengeki,
			BattleGODStart,
			BattleGODExecute,
			BattleRengekiFinishStart,
			BattleRengekiFinishAttack,
			BattleRengekiFinishExecute,
			BattleReceiveYell,
			BattleAssistEntry,
			BattleAssistLeave,
		}

		/// <summary>Voice files are "voice_" and the id padded to 11 digits (CharacterVoicePlayer.IsLoadedVoice).</summary>
		public static string ConvertId2AssetPath(string voiceId)
		{
			return "voice_" + voiceId.PadLeft(11, '0');
		}

		/// <summary>
		/// One cue, "Voice" (in Sound/Parameters/cue.csv), plays the lines of every timing; the
		/// padded id goes after the sound engine's suffix marker, so the cue plays the clip named
		/// "voice_" + id. The cue name is a plain value.
		/// </summary>
		public static string ConvertId2CueName(string voiceId, Timing timing)
		{
			return "Voice" + BRASALIO.Sound.Constant.SUFFIX + voiceId.PadLeft(11, '0');
		}

		public static string ConvertId2CueName(long voiceId)
		{
			return ConvertId2CueName(voiceId.ToString(), Timing.Common);
		}
	}

	public static class FacialAnimation
	{
		public enum Parts
		{
			EyeRight = 0,
			EyeLeft,
			EyeVertical,
			EyeHorizontal,
			EyeBrow,
			Mouth,
			Emotion,
		}

		public enum ConstraintType
		{
			Normal = 0,
			Constraint,
			Limited,
		}

		/// <summary>One entry a part, in Parts order; {0} is the state id (plain names).</summary>
		public static readonly string[] AnimatorStateNameFormats =
		{
			"eye_r_{0:D2}", "eye_l_{0:D2}", "eye_v_{0:D2}", "eye_h_{0:D2}", "eyebrow_{0:D2}", "mouth_{0:D2}", "emotion_{0:D2}",
		};

		public static readonly string[] AnimatorLayerNames =
		{
			"EyeRight", "EyeLeft", "EyeVertical", "EyeHorizontal", "EyeBrow", "Mouth", "Emotion",
		};

		public static readonly int[] AnimatorBlendParamHashes =
		{
			Animator.StringToHash("EyeRightBlend"), Animator.StringToHash("EyeLeftBlend"), Animator.StringToHash("EyeVerticalBlend"),
			Animator.StringToHash("EyeHorizontalBlend"), Animator.StringToHash("EyeBrowBlend"), Animator.StringToHash("MouthBlend"),
			Animator.StringToHash("EmotionBlend"),
		};
	}

	public static class HomeAnimation
	{
		public enum AnimatorParamKind
		{
			Talk = 1,
		}

		public enum TalkState
		{
			NONE = 0,
			START,
			ATTRACT,
			END,
		}

		/// <summary>
		/// Home animator parameters: 0 move point, Talk, 4 body size index, 5 to 7 move point x/y/z,
		/// 8 move point of the move animator. Slots 2 and 3 are read by no code (plain names).
		/// </summary>
		public static readonly int[] AnimatorParamHashes =
		{
			Animator.StringToHash("MovePoint"), Animator.StringToHash("Talk"), 0, 0, Animator.StringToHash("Size"),
			Animator.StringToHash("MoveX"), Animator.StringToHash("MoveY"), Animator.StringToHash("MoveZ"),
			Animator.StringToHash("NextMovePoint"),
		};
	}

	public static class Gasha
	{
		/// <summary>Gasha master tab id.</summary>
		public enum GashaTab
		{
			Unit_Tab = 1,
			Equipment_Tab,
			Special_Tab,
		}
	}

	public static class Guide
	{
		/// <summary>Guide message master display scene (plain value).</summary>
		public enum DisplayScene
		{
			Bartar = 1,
		}

		public static class Voice
		{
			/// <summary>Guide message master voice play timing (plain values).</summary>
			public enum Timing
			{
				BarterEnter = 1,
				BarterList,
				BarterDecision,
			}
		}
	}

	public static class Help
	{
		/// <summary>Chosen on the help buttons; no member is named by the code.</summary>
		public enum Category
		{
		}

		/// <summary>A page a category beside the other web pages (plain path).</summary>
		public static string GetHelpUrl(Category category)
		{
			return string.Format("/web/html/a/help_{0:D2}.html", (int)category);
		}
	}

	public static class IntroductionTutorial
	{
		/// <summary>Steps of the introduction in the order a new user meets them.</summary>
		public enum Topic
		{
			OpeningBattle = 0,
			TownToQuest,
			QuestChoice,
			TutorialBattle,
		}
	}

	public static class OptionalTutorial
	{
		/// <summary>Tutorial master id; None asks for none (ids are plain values from 1).</summary>
		public enum Topic
		{
			None = 0,
			Arena,
			ArenaFullEnergyAttack,
			ArenaPartyHideSetting,
			ArenaPartyOrganization,
			Barter,
			Battle,
			CharacterQuest,
			Chat,
			ChatSetting,
			DDTree,
			EquipmentDetail,
			EquipmentFusion,
			Friend,
			GameOption,
			Gasha,
			GiftBox,
			Guard,
			ItemBox,
			Menu,
			MultiQuest,
			PartyOrganization,
			PictorialBook,
			PlayerStatus,
			Present,
			Profile,
			SelectEquipment,
			SelectPlayerEquipment,
			SelectPlayerUnit,
			Sell,
			Shop,
			SingleQuest,
			SkinshipMode,
			SpecialPresent,
			TapUnitInHome,
			TitleSetting,
			Unit,
			UnitBreakLimitFusion,
			UnitDetail,
			UnitEvolutionFusion,
			UnitFusion,
			CharaTopSoul,
		}
	}

	public static class Item
	{
		/// <summary>Item sent when buying unit or equipment room (plain value).</summary>
		public const string ExtensionMaxCharacterItemId = "1";
	}

	public static class Quest
	{
		/// <summary>Quest master category: MultiQuestTutorial reads 5 as the multi quest.</summary>
		public enum Category
		{
			CharacterQuest = 2,
			Multi = 5,
			MultiRequest = 6,
		}

		public enum QuestResultType
		{
			Win = 1,
		}

		/// <summary>Quest ranking reward type (plain values).</summary>
		public enum RankingRewardType
		{
			LastRank = 1,
			MiddleRank,
		}
	}

	/// <summary>Names are the scene names Navigator goes to.</summary>
	public enum Scene
	{
		Home = 0,
	}

	public static class Shader
	{
		public static readonly int MainColorPropertyID = UnityEngine.Shader.PropertyToID("_Color");

		public static class Character
		{
			public static readonly int TransparencePropertyID = UnityEngine.Shader.PropertyToID("_Transparency");
		}
	}

	public static class Sound
	{
		/// <summary>Menu BGM of a screen; BGMMenuCueName holds one cue a value (plain values).</summary>
		public enum BGMMenu
		{
			Home = 0,
		}

		public static readonly string[] BGMMenuCueName = { "BGM_Home" };

		/// <summary>BGM banks are "Sound/BGM/bgm_" and the id in seven digits, as JukeboxLabel loads them.</summary>
		public static string GenerateBGMPathById(int bgmID)
		{
			return "Sound/BGM/bgm_" + bgmID.ToString("D7");
		}

		/// <summary>The seven-digit id goes after the sound engine's suffix marker, so the cue plays "bgm_" + id (cue names are plain values).</summary>
		public static string GenerateBGMCueNameById(int bgmID)
		{
			return "BGM" + BRASALIO.Sound.Constant.SUFFIX + bgmID.ToString("D7");
		}

		public static string GenerateJukeboxBGMCueNameById(int bgmID)
		{
			return "BGM_Jukebox" + BRASALIO.Sound.Constant.SUFFIX + bgmID.ToString("D7");
		}
	}
}
