/*
 * Describes a recorded battle and rebuilds game objects from it. HistoryData holds two
 * PlayerInformation sides, the waves, two seeds, a battle type and a time. Recorder owns one
 * HistoryData, and its static helper appends Action entries to the sides of the recorder that
 * BattleUtility.Instance holds. Most data classes pair a KeyName (or ColumnName) table of string
 * keys with a constructor that copies raw values into a new game object, exposed as Data,
 * EnemyData or QuestWaveEnemy. Classes feed one another through those objects: an Equipment takes
 * an EquipmentOption, which takes a Skill, and a Wave takes WaveEnemy lists built around a
 * BattleDataEnemy.
 */
using System.Collections.Generic;
using Model.Master;
using Next.Skill;
using UnityEngine;

namespace Next.Resume
{
	/// <summary>
	/// Saved and replayed battle records (ArenaBattleHistoryParser). Each KeyName constant is a
	/// key of the saved JSON, followed there by a key suffix; a nested constant's value is its path
	/// below KeyName, so fields of different masters kept in one flat table never meet. Each DTO's
	/// constructor takes the fields in the order the parser reads them and builds the game object
	/// it restores.
	/// </summary>
	public static class ResumeData
	{
		/// <summary>One battle record: player (0) and rival (1), the waves, the random seeds, battle type and time.</summary>
		public class HistoryData
		{
			/// <summary>
			/// Starts empty, so a HistoryData made without the initializer that Recorder uses has
			/// no sides at all. ActionPatternRecordHelper indexes this list by 0 or 1 without
			/// checking, so a list with fewer than two entries makes it throw
			/// ArgumentOutOfRangeException.
			/// </summary>
			public List<PlayerInformation> players = new List<PlayerInformation>();
			/// <summary>
			/// Has no initializer, so the wave list stays null until a caller assigns it; this
			/// differs from players, which starts as an empty list.
			/// </summary>
			public List<Wave> npcQuest;
			/// <summary>
			/// Two separate integer seeds travel with the record. Nothing in these classes reads or
			/// sets them; they are carried for whoever fills and replays the HistoryData.
			/// </summary>
			public int seedNumber;
			public int seedNumber2;
			public int selectBattleType;
			public float battleTime;
		}

		/// <summary>Keeps the record of the battle being played.</summary>
		public class Recorder
		{
			/// <summary>Starts with the player and the rival side that Serialize writes.</summary>
			public HistoryData History = new HistoryData { players = { new PlayerInformation(), new PlayerInformation() } };

			/// <summary>Records the action pattern a character chose, on its side of the record.</summary>
			public static void ActionPatternRecordHelper(CharacterCtrl character, bool isPlayerSide, long actionId)
			{
				// Because the method is static, it does not use an instance's History. It writes
				// to the recorder held by BattleUtility.Instance, which must be set, and picks
				// index 0 when isPlayerSide is true and 1 otherwise; for example, isPlayerSide
				// false selects players[1].
				var side = BattleUtility.Instance.Recorder.History.players[isPlayerSide ? 0 : 1];
				// The twelve Action fields are filled by position: functionName gets this method's
				// own name, index gets the character's Status.Index as text, amount gets the
				// action id as text, and the nine remaining fields get empty strings. For example,
				// a character with index 3 choosing action 2101 appends
				// ("ActionPatternRecordHelper", "3", "2101", "", ...). Add appends at the end, so
				// the list keeps the order of the calls and a repeated choice is recorded again.
				side.action.Add(new Action(nameof(ActionPatternRecordHelper), character.Status.Index.ToString(), actionId.ToString(),
					string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty, string.Empty));
			}
		}

		/// <summary>
		/// One side of a battle record. Its fields are public and mutable and there is no
		/// constructor, so the fields are filled one by one; ActionPatternRecordHelper, for one,
		/// appends straight to action.
		/// </summary>
		public class PlayerInformation
		{
			/// <summary>
			/// Keys of the four nested parts of a side; each value is spelled the same as its
			/// constant name.
			/// </summary>
			public static class KeyName
			{
				public const string Action = "Action";
				public const string Party = "Party";
				public const string PlayerModel = "PlayerModel";
				public const string UserData = "UserData";
			}

			/// <summary>
			/// Null until assigned; Party takes its three unit lists through its constructor.
			/// </summary>
			public Party party;
			/// <summary>
			/// Initialised empty so actions can be appended at once; each appended Action starts
			/// with isEnable set to true.
			/// </summary>
			public List<Action> action = new List<Action>();
			/// <summary>
			/// The look of this side's player character, held as the CharacterModel wrapper, whose
			/// Data is the rebuilt Next.Character.Information; null until assigned.
			/// </summary>
			public CharacterModel playerModel;
			/// <summary>
			/// These five user fields line up with the keys in User.KeyName (WinCount, LoseCount,
			/// Name, UserId, FriendId). This class's own KeyName has only a single UserData key
			/// beside Action, Party and PlayerModel.
			/// </summary>
			public long winCount;
			public long loseCount;
			public string userName;
			public long userId;
			public string friendId;
			/// <summary>Party index of the arena player character; -1 when it was stored on its own.</summary>
			public int playerIndex;
		}

		/// <summary>
		/// The three unit groups of one side, each a list of Character records.
		/// </summary>
		public class Party
		{
			/// <summary>
			/// Unlike the other classes, this table is called ColumnName, and its values are
			/// lower-case and equal the field names; for example, mainUnit is "mainUnit".
			/// </summary>
			public static class ColumnName
			{
				public const string mainUnit = "mainUnit";
				public const string summonUnit = "summonUnit";
				public const string supportUnit = "supportUnit";
			}

			public List<Character> mainUnit;
			public List<Character> supportUnit;
			public List<Character> summonUnit;

			/// <summary>
			/// Arguments come in the order main, support, summon, while ColumnName lists main,
			/// summon, support. Since all three are List&lt;Character&gt;, passing them in key
			/// order still compiles and silently swaps the support and summon units. The lists are
			/// stored by reference, not copied, and null is accepted for any of them.
			/// </summary>
			public Party(List<Character> mainUnit, List<Character> supportUnit, List<Character> summonUnit)
			{
				this.mainUnit = mainUnit;
				this.supportUnit = supportUnit;
				this.summonUnit = summonUnit;
			}
		}

		/// <summary>
		/// Holds only keys: MainCount, SummonCount and SupportCount, named after the three Party
		/// lists. There is no Player object to build.
		/// </summary>
		public static class Player
		{
			public static class KeyName
			{
				public const string MainCount = "MainCount";
				public const string SummonCount = "SummonCount";
				public const string SupportCount = "SupportCount";
			}
		}

		/// <summary>
		/// Key table only; its five keys match the user fields of PlayerInformation, and User has
		/// no constructor or data of its own.
		/// </summary>
		public static class User
		{
			public static class KeyName
			{
				public const string FriendId = "FriendId";
				public const string LoseCount = "LoseCount";
				public const string Name = "Name";
				public const string UserId = "UserId";
				public const string WinCount = "WinCount";
			}
		}

		/// <summary>One recorded action; every field is kept as the text the record stores.</summary>
		public class Action
		{
			/// <summary>
			/// One key for each string field below, twelve in all. The values equal the lower-case
			/// field names and are listed alphabetically rather than in constructor order.
			/// </summary>
			public static class KeyName
			{
				public const string amount = "amount";
				public const string enchantType = "enchantType";
				public const string finishType = "finishType";
				public const string functionName = "functionName";
				public const string index = "index";
				public const string motionType = "motionType";
				public const string rangeType = "rangeType";
				public const string setType = "setType";
				public const string targetIndex = "targetIndex";
				public const string time = "time";
				public const string timing = "timing";
				public const string valueType = "valueType";
			}

			/// <summary>
			/// All fields are strings, including numeric ones such as index and amount, so any
			/// reader must parse them. ActionPatternRecordHelper writes them with ToString and
			/// leaves the fields it does not use as empty strings.
			/// </summary>
			public string functionName;
			public string index;
			public string amount;
			public string targetIndex;
			public string enchantType;
			public string valueType;
			public string rangeType;
			public string finishType;
			public string setType;
			public string motionType;
			public string time;
			public string timing;
			/// <summary>True until the action has been replayed.</summary>
			public bool isEnable = true;

			/// <summary>
			/// The twelve parameters are all positional strings, in the order functionName, index,
			/// amount, targetIndex, enchantType, valueType, rangeType, finishType, setType,
			/// motionType, time, timing. This differs from the KeyName order, and a call that swaps
			/// two of them still compiles, so match by position when adding a call site.
			/// </summary>
			public Action(string functionName, string index, string amount, string targetIndex, string enchantType, string valueType,
				string rangeType, string finishType, string setType, string motionType, string time, string timing)
			{
				this.functionName = functionName;
				this.index = index;
				this.amount = amount;
				this.targetIndex = targetIndex;
				this.enchantType = enchantType;
				this.valueType = valueType;
				this.rangeType = rangeType;
				this.finishType = finishType;
				this.setType = setType;
				this.motionType = motionType;
				this.time = time;
				this.timing = timing;
			}
		}

		/// <summary>
		/// A party member or combatant as recorded; the constructor rebuilds a CharacterStatus from
		/// the saved stats.
		/// </summary>
		public class Character
		{
			/// <summary>
			/// Keys are alphabetical, and each top-level value equals its name. The nested
			/// SkillAnimation and Voice tables prefix their values with the table name and a dot,
			/// so Voice.CharacterId is "Voice.CharacterId", a different string from the top-level
			/// "CharacterId".
			/// </summary>
			public static class KeyName
			{
				public const string AddSp = "AddSp";
				public const string AdditionalDefense = "AdditionalDefense";
				public const string AdditionalPower = "AdditionalPower";
				public const string AdditionalRecover = "AdditionalRecover";
				public const string AttackRange = "AttackRange";
				public const string AttackType = "AttackType";
				public const string BackArmorStatus = "BackArmorStatus";
				public const string BaseType = "BaseType";
				public const string BottomArmorStatus = "BottomArmorStatus";
				public const string Buff = "Buff";
				public const string CharacterFormId = "CharacterFormId";
				public const string CharacterId = "CharacterId";
				public const string CharacterVoiceList = "CharacterVoiceList";
				public const string ControllerId = "ControllerId";
				public const string CustomCharInfo = "CustomCharInfo";
				public const string Defense = "Defense";
				public const string Element = "Element";
				public const string EnemyId = "EnemyId";
				public const string EquipmentAbillityData = "EquipmentAbillityData";
				public const string EquipmentAbillityDataCount = "EquipmentAbillityDataCount";
				public const string FlinchingAmountMax = "FlinchingAmountMax";
				public const string FlinchingAmountRate = "FlinchingAmountRate";
				public const string FlinchingAmountValue = "FlinchingAmountValue";
				public const string GuardSkillData = "GuardSkillData";
				public const string GuardSkillDataCount = "GuardSkillDataCount";
				public const string HartyAbillityData = "HartyAbillityData";
				public const string HartyAbillityDataCount = "HartyAbillityDataCount";
				public const string HeadArmorStatus = "HeadArmorStatus";
				public const string HitCount = "HitCount";
				public const string Hp = "Hp";
				public const string HpMax = "HpMax";
				public const string IconImageId = "IconImageId";
				public const string Index = "Index";
				public const string IsNPC = "IsNPC";
				public const string IsPlayerModel = "IsPlayerModel";
				public const string IsPlayerSide = "IsPlayerSide";
				public const string LeaderSkillData = "LeaderSkillData";
				public const string LeaderSkillDataCount = "LeaderSkillDataCount";
				public const string Level = "Level";
				public const string MaxActiveAmount = "MaxActiveAmount";
				public const string Name = "Name";
				public const string NormalSkillData = "NormalSkillData";
				public const string NormalSkillDataCount = "NormalSkillDataCount";
				public const string Power = "Power";
				public const string Recover = "Recover";
				public const string RengekiFinishData = "RengekiFinishData";
				public const string RengekiFinishDataCount = "RengekiFinishDataCount";
				public const string ResistGroup = "ResistGroup";
				public const string ResistGroupBaseAmount = "ResistGroupBaseAmount";
				public const string ResistGroupCount = "ResistGroupCount";
				public const string ResistGroupReduceAmount = "ResistGroupReduceAmount";
				public const string ResistGroupType = "ResistGroupType";
				public const string Size = "Size";
				public const string SkillAnimationsCount = "SkillAnimationsCount";
				public const string SpGauge = "SpGauge";
				public const string Speed = "Speed";
				public const string SupportSkillData = "SupportSkillData";
				public const string SupportSkillDataCount = "SupportSkillDataCount";
				public const string TakeEnchantCount = "TakeEnchantCount";
				public const string TakeEnchantKey = "TakeEnchantKey";
				public const string TakeEnchantValue = "TakeEnchantValue";
				public const string TopArmorStatus = "TopArmorStatus";
				public const string TurnCount = "TurnCount";
				public const string VoiceCount = "VoiceCount";
				public const string VoiceSetId = "VoiceSetId";
				public const string WaveEnemyId = "WaveEnemyId";
				public const string Weapon = "Weapon";
				public const string WeaponStatus = "WeaponStatus";

				/// <summary>
				/// Key and value keys for the entries of the string dictionary that the constructor
				/// takes as skillAnimations; the matching SkillAnimationsCount key sits in the
				/// top-level table.
				/// </summary>
				public static class SkillAnimation
				{
					public const string Key = "SkillAnimation.Key";
					public const string Value = "SkillAnimation.Value";
				}

				/// <summary>
				/// Six keys for the fields of one voice entry, each prefixed with "Voice.".
				/// </summary>
				public static class Voice
				{
					public const string Category = "Voice.Category";
					public const string CharacterId = "Voice.CharacterId";
					public const string Id = "Voice.Id";
					public const string Timing = "Voice.Timing";
					public const string VoiceId = "Voice.VoiceId";
					public const string Words = "Voice.Words";
				}
			}

			/// <summary>
			/// A new CharacterStatus is made for each Character. The property cannot be reassigned
			/// from outside, but the status it returns stays mutable.
			/// </summary>
			public CharacterStatus Data { get; private set; }
			/// <summary>Buffs of the record; the characters are restored without them.</summary>
			public List<Buff> Buffs { get; private set; }

			/// <summary>
			/// Many neighbouring parameters share a type, such as hp, hpMax and sp, or level, power
			/// and defense, or flinchingValue before flinchingMaxValue. A call with two of them
			/// swapped compiles and restores the wrong stats. Note that sp is an int while spGauge
			/// is a float.
			/// </summary>
			public Character(long characterFormId, long characterId, long waveEnemyId, long enemyId, string iconImageId, string name,
				Constant.Element element, Constant.BaseModelType baseType, Constant.WeaponType weaponType, int hitCount, int index,
				int hp, int hpMax, int sp, float spGauge, List<Buff> buffs, List<CharacterEnchant> enchants, long controllerId,
				int level, int power, int defense, float recover, int speed, int additionalPower, int additionalDefense,
				float additionalRecover, Constant.Size size, BattleDataSkill normalSkillData, BattleDataSkill guardSkillData,
				List<PassiveSkillCollection> supportAbillityData, List<PassiveSkillCollection> equipmentAbillityData,
				List<PassiveSkillCollection> leaderAbillityData, List<PassiveSkillCollection> hartyAbillity,
				BattleDataSkill rengekiFinishData, Dictionary<Constant.EnchantType, int> takeEnchantCount,
				BattleDataResistGroup resistGroup, int turnCount, bool isPlayerSide, bool isPlayerModel,
				BattleDataEquipment weaponStatus, BattleDataEquipment topArmorStatus, BattleDataEquipment bottomArmorStatus,
				BattleDataEquipment headArmorStatus, BattleDataEquipment backArmorStatus, Next.Character.Information customChara,
				float flinchingRate, int flinchingValue, int flinchingMaxValue, bool isNPC, int activeAmountMax,
				Constant.AttackType attackType, Constant.AttackRangeType attackRangeType, List<ParsedCharacterVoice> characterVoiceList,
				long voiceSetId, Dictionary<string, string> skillAnimations)
			{
				Buffs = buffs;
				// Later lines set members of Data.HP, Data.SP and Data.FlinchingAmount rather than
				// replacing those objects, so CharacterStatus has to create them itself; if any
				// were null, this constructor would throw NullReferenceException.
				Data = new CharacterStatus();
				Data.CharacterFormId = characterFormId;
				Data.CharacterId = characterId;
				Data.WaveEnemyId = waveEnemyId;
				Data.EnemyId = enemyId;
				Data.IconImageId = iconImageId;
				Data.Name = name;
				Data.Element = element;
				Data.BaseType = baseType;
				Data.Weapon = weaponType;
				Data.HitCount = hitCount;
				Data.Index = index;
				// The maximum is written before the current value, as with the flinching point
				// below. Keeping that order means a Value setter that looks at MaxValue sees the
				// restored maximum. For example, hpMax 1200 followed by hp 850 restores a
				// character at 850 of 1200.
				Data.HP.MaxValue = hpMax;
				Data.HP.Value = hp;
				// SP gets only its current value; its maximum is left as CharacterStatus sets it.
				Data.SP.Value = sp;
				// The float gauge goes into SkillPointRevocerTime, spelled as the property stands.
				Data.SkillPointRevocerTime = spGauge;
				// This is the only guarded assignment. A null enchant list leaves the list that
				// CharacterStatus started with, whereas every other reference argument, skills and
				// lists included, is assigned even when null.
				if (enchants != null) Data.Enchants = enchants;
				// controllerId is stored as AnimatorControllerId.
				Data.AnimatorControllerId = controllerId;
				Data.Level = level;
				Data.Power = power;
				Data.Defense = defense;
				Data.Recover = recover;
				Data.Speed = speed;
				Data.AdditionalPower = additionalPower;
				Data.AdditionalDefense = additionalDefense;
				Data.AdditionalRecover = additionalRecover;
				Data.Size = size;
				Data.NormalSkillData = normalSkillData;
				Data.GuardSkillData = guardSkillData;
				// The four PassiveSkillCollection lists are stored as the same List instances the
				// caller passed. Adding or removing through either reference therefore shows in
				// both.
				Data.SupportAbillityData = supportAbillityData;
				Data.EquipmentAbillityData = equipmentAbillityData;
				Data.LeaderAbillityData = leaderAbillityData;
				Data.HartyAbillity = hartyAbillity;
				Data.RengekiFinishData = rengekiFinishData;
				// The enchant-count dictionary is also shared by reference, not copied.
				Data.TakeEnchantCount = takeEnchantCount;
				Data.ResistGroup = resistGroup;
				Data.TurnCount = turnCount;
				Data.IsPlayerSide = isPlayerSide;
				Data.IsPlayerModel = isPlayerModel;
				// Five equipment slots, each a BattleDataEquipment, the same type that Equipment
				// builds as its Data.
				Data.WeaponStatus = weaponStatus;
				Data.TopArmorStatus = topArmorStatus;
				Data.BottomArmorStatus = bottomArmorStatus;
				Data.HeadArmorStatus = headArmorStatus;
				Data.BackArmorStatus = backArmorStatus;
				// customChara has the same type that CharacterModel builds as its Data.
				Data.CustomChara = customChara;
				// Rate goes on FlinchingAmount itself and the two ints go on its Point. The int
				// flinchingValue comes before flinchingMaxValue in the parameter list, but it is
				// written after the maximum here.
				Data.FlinchingAmount.Rate = flinchingRate;
				Data.FlinchingAmount.Point.MaxValue = flinchingMaxValue;
				Data.FlinchingAmount.Point.Value = flinchingValue;
				Data.IsNPC = isNPC;
				Data.ActiveAmountMax = activeAmountMax;
				Data.AttackType = attackType;
				Data.AttackRangeType = attackRangeType;
				// The voice list and the skill-animation dictionary are assigned as given, by
				// reference.
				Data.CharacterVoiceList = characterVoiceList;
				Data.VoiceSetId = voiceSetId;
				Data.SkillAnimations = skillAnimations;
			}
		}

		/// <summary>
		/// An effect on a character at the time of recording. All properties have private setters,
		/// so a Buff cannot be changed once built.
		/// </summary>
		public class Buff
		{
			public static class KeyName
			{
				public const string Amount = "Amount";
				public const string BuffCount = "BuffCount";
				public const string Time = "Time";
				public const string TimeMax = "TimeMax";
				public const string Type = "Type";
				public const string ValueType = "ValueType";
			}

			public Constant.EnchantType Type { get; private set; }
			public float Time { get; private set; }
			public float TimeMax { get; private set; }
			public float Amount { get; private set; }
			public Constant.ValueType ValueType { get; private set; }

			/// <summary>
			/// Three floats follow one another (time, timeMax, amount) and are told apart only by
			/// position. For example, a buff at time 4.5 of 10 with amount 0.2 is Buff(type, 4.5f,
			/// 10f, 0.2f, valueType).
			/// </summary>
			public Buff(Constant.EnchantType type, float time, float timeMax, float amount, Constant.ValueType valueType)
			{
				Type = type;
				Time = time;
				TimeMax = timeMax;
				Amount = amount;
				ValueType = valueType;
			}
		}

		/// <summary>
		/// The visible build of a character: colours, body sizes, and model and material ids for
		/// hair, face, weapons and armour, rebuilt into Next.Character.Information.
		/// </summary>
		public class CharacterModel
		{
			/// <summary>
			/// Values equal their names. The id keys here use an upper-case "ID", unlike the "Id"
			/// spelling in most other tables.
			/// </summary>
			public static class KeyName
			{
				public const string BackArmorEquipType = "BackArmorEquipType";
				public const string BackArmorLocatePoint = "BackArmorLocatePoint";
				public const string BackArmorMaterialID = "BackArmorMaterialID";
				public const string BackArmorModelID = "BackArmorModelID";
				public const string BaseType = "BaseType";
				public const string BodySize = "BodySize";
				public const string BottomArmorMaterialID = "BottomArmorMaterialID";
				public const string BottomArmorModelID = "BottomArmorModelID";
				public const string BustSize = "BustSize";
				public const string CombinedMaterialID = "CombinedMaterialID";
				public const string CombinedModelID = "CombinedModelID";
				public const string EyeColor = "EyeColor";
				public const string FaceMaterialID = "FaceMaterialID";
				public const string FaceModelID = "FaceModelID";
				public const string HairColor = "HairColor";
				public const string HairMaterialID = "HairMaterialID";
				public const string HairModelID = "HairModelID";
				public const string HeadArmorEquipType = "HeadArmorEquipType";
				public const string HeadArmorLocatePoint = "HeadArmorLocatePoint";
				public const string HeadArmorMaterialID = "HeadArmorMaterialID";
				public const string HeadArmorModelID = "HeadArmorModelID";
				public const string HideFlags = "HideFlags";
				public const string IsPooling = "IsPooling";
				public const string PatternColor = "PatternColor";
				public const string PatternTextureID = "PatternTextureID";
				public const string PoolingCharacterID = "PoolingCharacterID";
				public const string SkinColor = "SkinColor";
				public const string TopArmorMaterialID = "TopArmorMaterialID";
				public const string TopArmorModelID = "TopArmorModelID";
				public const string WeaponMaterialID = "WeaponMaterialID";
				public const string WeaponModelID = "WeaponModelID";
				public const string WeaponSecondMaterialID = "WeaponSecondMaterialID";
				public const string WeaponSecondModelID = "WeaponSecondModelID";
				public const string WeaponType = "WeaponType";
			}

			/// <summary>
			/// Built fresh by the constructor; it has the same type that Character's constructor
			/// takes as customChara.
			/// </summary>
			public Next.Character.Information Data { get; private set; }

			/// <summary>
			/// Model and material ids come in pairs, model first, for hair, face, weapon, second
			/// weapon and each armour slot. The back and head armour pairs are each followed by an
			/// equip type and a locate point. All ids are int, so a swapped pair still compiles.
			/// </summary>
			public CharacterModel(Constant.BaseModelType baseType, Constant.WeaponType weaponType, Constant.Character.BodySize bodySize,
				Constant.Character.BustSize bustSize, Color hairColor, Color skinColor, Color eyeColor, Color patternColor,
				int hairModelID, int hairMaterialID, int faceModelID, int faceMaterialID, int patternTextureID,
				int weaponModelID, int weaponMaterialID, int weaponSecondModelID, int weaponSecondMaterialID,
				int topArmorModelID, int topArmorMaterialID, int bottomArmorModelID, int bottomArmorMaterialID,
				int backArmorModelID, int backArmorMaterialID, Constant.BaseModelType backArmorEquipType, int backArmorLocatePoint,
				int headArmorModelID, int headArmorMaterialID, Constant.BaseModelType headArmorEquipType, int headArmorLocatePoint,
				int poolingCharacterID, bool isPooling, int combinedModelID, int combinedMaterialID,
				Constant.Character.EquipmentHideFlags hideFlags)
			{
				Data = new Next.Character.Information();
				Data.BaseType = baseType;
				Data.WeaponType = weaponType;
				Data.BodySize = bodySize;
				Data.BustSize = bustSize;
				// Four Unity Color values are copied in the order hair, skin, eye, pattern; Color
				// is a struct, so each one is copied by value.
				Data.HairColor = hairColor;
				Data.SkinColor = skinColor;
				Data.EyeColor = eyeColor;
				Data.PatternColor = patternColor;
				Data.HairModelID = hairModelID;
				Data.HairMaterialID = hairMaterialID;
				Data.FaceModelID = faceModelID;
				Data.FaceMaterialID = faceMaterialID;
				Data.PatternTextureID = patternTextureID;
				Data.WeaponModelID = weaponModelID;
				Data.WeaponMaterialID = weaponMaterialID;
				Data.WeaponSecondModelID = weaponSecondModelID;
				Data.WeaponSecondMaterialID = weaponSecondMaterialID;
				Data.TopArmorModelID = topArmorModelID;
				Data.TopArmorMaterialID = topArmorMaterialID;
				Data.BottomArmorModelID = bottomArmorModelID;
				Data.BottomArmorMaterialID = bottomArmorMaterialID;
				Data.BackArmorModelID = backArmorModelID;
				Data.BackArmorMaterialID = backArmorMaterialID;
				Data.BackArmorEquipType = backArmorEquipType;
				Data.BackArmorLocatePoint = backArmorLocatePoint;
				Data.HeadArmorModelID = headArmorModelID;
				Data.HeadArmorMaterialID = headArmorMaterialID;
				Data.HeadArmorEquipType = headArmorEquipType;
				Data.HeadArmorLocatePoint = headArmorLocatePoint;
				Data.PoolingCharacterID = poolingCharacterID;
				Data.IsPooling = isPooling;
				Data.CombinedModelID = combinedModelID;
				Data.CombinedMaterialID = combinedMaterialID;
				// Information stores the hide flags as a uint, so the EquipmentHideFlags enum is
				// cast and its numeric value carries over unchanged.
				Data.HideFlags = (uint)hideFlags;
			}
		}

		/// <summary>
		/// One piece of equipment, rebuilt as the BattleDataEquipment type that Character takes for
		/// its weapon and armour slots.
		/// </summary>
		public class Equipment
		{
			public static class KeyName
			{
				public const string Atk = "Atk";
				public const string Category = "Category";
				public const string Def = "Def";
				public const string Element = "Element";
				public const string Hp = "Hp";
				public const string Id = "Id";
				public const string ModelId = "ModelId";
				public const string Name = "Name";
				public const string Option = "Option";
				public const string OrderNumber = "OrderNumber";
				public const string Rarity = "Rarity";
				public const string Speed = "Speed";
				public const string WeaponType = "WeaponType";
			}

			public BattleDataEquipment Data { get; private set; }

			/// <summary>
			/// hp, atk, def and speed are four adjacent ints. modelId is a string, while id and
			/// orderNumber are long.
			/// </summary>
			public Equipment(long id, string name, int rarity, Constant.EquipmentCategory category, Constant.WeaponType weaponType,
				Constant.Element element, int hp, int atk, int def, int speed, EquipmentOption option, string modelId, long orderNumber)
			{
				Data = new BattleDataEquipment();
				Data.Id = id;
				Data.Name = name;
				Data.Rarity = rarity;
				Data.Category = category;
				Data.WeaponType = weaponType;
				Data.Element = element;
				Data.Hp = hp;
				Data.Atk = atk;
				Data.Def = def;
				Data.Speed = speed;
				// Only the inner BattleDataEquipmentOption is kept. A null EquipmentOption gives a
				// null Option instead of throwing NullReferenceException, so equipment without an
				// option can still be built.
				Data.Option = option == null ? null : option.Data;
				Data.ModelId = modelId;
				Data.OrderNumber = orderNumber;
			}
		}

		/// <summary>
		/// An equipment option, rebuilt as a BattleDataEquipmentOption together with its ability
		/// skill.
		/// </summary>
		public class EquipmentOption
		{
			public static class KeyName
			{
				public const string Abillity = "Abillity";
				public const string EffectUpRate = "EffectUpRate";
				public const string EffectValue = "EffectValue";
				public const string Id = "Id";
				public const string Level = "Level";
				public const string SkillId = "SkillId";
			}

			public BattleDataEquipmentOption Data { get; private set; }

			/// <summary>
			/// effectValue and effectUpRate are floats separated by level. skillId and the abillity
			/// Skill are stored separately and are not checked against each other.
			/// </summary>
			public EquipmentOption(long id, float effectValue, int level, float effectUpRate, long skillId, Skill abillity)
			{
				Data = new BattleDataEquipmentOption();
				Data.Id = id;
				Data.EffectValue = effectValue;
				Data.Level = level;
				Data.EffectUpRate = effectUpRate;
				Data.SkillId = skillId;
				// Same null guard as in Equipment: a missing ability gives a null Abillity;
				// otherwise only the BattleDataSkill inside it is kept.
				Data.Abillity = abillity == null ? null : abillity.Data;
			}
		}

		/// <summary>
		/// A skill definition rebuilt into a BattleDataSkill; the class also converts recorded
		/// passive skills into live collections.
		/// </summary>
		public class Skill
		{
			/// <summary>
			/// Keys are in alphabetical order and equal their names. The constructor's order
			/// differs, so do not pair keys and parameters by position.
			/// </summary>
			public static class KeyName
			{
				public const string AfterSkillData = "AfterSkillData";
				public const string AnimId = "AnimId";
				public const string AnimIdCount = "AnimIdCount";
				public const string AnimTransType = "AnimTransType";
				public const string AttackRangeType = "AttackRangeType";
				public const string AttackType = "AttackType";
				public const string BeforeSkillData = "BeforeSkillData";
				public const string Caption = "Caption";
				public const string Category = "Category";
				public const string Element = "Element";
				public const string EquipmentCategory = "EquipmentCategory";
				public const string Id = "Id";
				public const string IsLeaderSkill = "IsLeaderSkill";
				public const string IsRengeki = "IsRengeki";
				public const string Level = "Level";
				public const string LowerSkillId = "LowerSkillId";
				public const string MaxLevel = "MaxLevel";
				public const string Name = "Name";
				public const string RengekiDuration = "RengekiDuration";
				public const string RengekiStartTime = "RengekiStartTime";
				public const string SkillEffect = "SkillEffect";
				public const string SkillEffectCount = "SkillEffectCount";
				public const string SpecialSkill = "SpecialSkill";
				public const string Timing = "Timing";
				public const string UseSp = "UseSp";
			}

			/// <summary>
			/// Built anew by each constructor call; EquipmentOption takes this object as its
			/// ability.
			/// </summary>
			public BattleDataSkill Data { get; private set; }

			/// <summary>
			/// Several parameters change name on the way in: caption becomes Summary, useSp becomes
			/// Cost, and equipmentCategory is a WeaponType despite its name. beforeCounterSkillData
			/// and afterCounterSkillData link further BattleDataSkill objects, so one skill can
			/// refer to others.
			/// </summary>
			public Skill(long id, string name, string caption, Constant.SkillCategory category, int level, int maxLevel,
				Constant.Element element, Constant.WeaponType equipmentCategory, int useSp, Constant.SkillAvailablePhase timing,
				float rengekiDuration, float rengekiStartTime, long lowerSkillId, bool isLeaderSkill, string animId, int animIdCount,
				Constant.AnimationTransType animTransType, List<BattleDataSkillEffect> skillEffects, bool isRengeki,
				Constant.AttackType attackType, Constant.AttackRangeType attackRangeType, BattleDataSpecialSkill specialSkill,
				BattleDataSkill beforeCounterSkillData, BattleDataSkill afterCounterSkillData)
			{
				Data = new BattleDataSkill();
				Data.Id = id;
				Data.Name = name;
				Data.Summary = caption;
				Data.Category = category;
				Data.Level = level;
				Data.MaxLevel = maxLevel;
				Data.Element = element;
				Data.EquipmentCategory = equipmentCategory;
				Data.Cost = useSp;
				Data.Timing = timing;
				Data.RengekiDuration = rengekiDuration;
				Data.RengekiStartTime = rengekiStartTime;
				Data.LowerSkillId = lowerSkillId;
				Data.IsLeaderSkill = isLeaderSkill;
				Data.AnimId = animId;
				Data.AnimIdCount = animIdCount;
				Data.AnimTransType = animTransType;
				// The effect list is kept by reference, so the caller's List becomes
				// Data.SkillEffects itself.
				Data.SkillEffects = skillEffects;
				Data.IsRengeki = isRengeki;
				Data.AttackType = attackType;
				Data.AttackRangeType = attackRangeType;
				Data.SpecialSkill = specialSkill;
				Data.BeforeCounterSkillData = beforeCounterSkillData;
				Data.AfterCounterSkillData = afterCounterSkillData;
			}

			/// <summary>Builds the passive skill collections of owner; each one makes its patterns from its skill.</summary>
			public static List<PassiveSkillCollection> ConvResumeData2Skill(List<PassiveSkill> passiveSkills, CharacterStatus owner, WaveEnemyProperty property)
			{
				// One collection is made for each input skill and added in input order, so the
				// result has the same count and order as the input. An empty input gives an empty
				// list, and a null input makes the foreach throw NullReferenceException.
				var list = new List<PassiveSkillCollection>();
				foreach (var passiveSkill in passiveSkills)
				{
					var collection = new PassiveSkillCollection();
					// Each collection gets the skill's BattleDataSkill together with the same
					// owner and property; the PassiveSkill object itself is not passed on.
					collection.Initialize(passiveSkill.SkillData, owner, property);
					list.Add(collection);
				}
				return list;
			}
		}

		/// <summary>
		/// Keys only, for the BattleDataSpecialSkill object that Skill takes; no class here builds
		/// that object.
		/// </summary>
		public static class SpecialSkill
		{
			public static class KeyName
			{
				public const string EndData = "EndData";
				public const string Id = "Id";
				public const string Skill = "Skill";
				public const string SkillId = "SkillId";
				public const string SpecialSkillId = "SpecialSkillId";
				public const string StartDate = "StartDate";
				public const string TrigeringObjectId = "TrigeringObjectId";
				public const string TrigeringObjectIdCount = "TrigeringObjectIdCount";
				public const string TrigeringType = "TrigeringType";
			}
		}

		/// <summary>
		/// One effect of a skill, rebuilt as a BattleDataSkillEffect; Skill's constructor takes a
		/// list of these objects.
		/// </summary>
		public class SkillEffect
		{
			public static class KeyName
			{
				public const string AndOr = "AndOr";
				public const string AttackRangeType = "AttackRangeType";
				public const string AttackType = "AttackType";
				public const string CombiTargetCategory = "CombiTargetCategory";
				public const string CombiTargetNo = "CombiTargetNo";
				public const string ConditionScript = "ConditionScript";
				public const string ConditionType = "ConditionType";
				public const string EffectTarget = "EffectTarget";
				public const string EffectType = "EffectType";
				public const string EffectValue = "EffectValue";
				public const string EffectValueType = "EffectValueType";
				public const string EffectValueUpRate = "EffectValueUpRate";
				public const string EffectiveBattleCategory = "EffectiveBattleCategory";
				public const string EnchantRate = "EnchantRate";
				public const string EnchantTime = "EnchantTime";
				public const string EnchantType = "EnchantType";
				public const string EnchantValue = "EnchantValue";
				public const string EnchantValueType = "EnchantValueType";
				public const string EnchantValueUpRate = "EnchantValueUpRate";
				public const string Id = "Id";
				public const string Level = "Level";
				public const string ModefiedEffectValue = "ModefiedEffectValue";
				public const string ModefiedEnchantValue = "ModefiedEnchantValue";
				public const string Range = "Range";
			}

			public BattleDataSkillEffect Data { get; private set; }

			/// <summary>
			/// Enchant and effect values each come both without level-up and as a modified value,
			/// and both are kept. effectValueUpRate comes before enchantValueUpRate, even though
			/// the other enchant parameters lead. Many neighbouring parameters are floats, so a
			/// misplaced argument still compiles.
			/// </summary>
			public SkillEffect(long id, int level, Constant.EnchantType enchantType, Constant.ValueType enchantValueType,
				float enchantValueWithoutLevelUp, float modefiedEnchantValue, float enchantTime, float enchantRate,
				Constant.SkillType effectType, float effectValueWithoutLevelUp, float modefiedEffectValue,
				Constant.ValueType effectValueType, float effectValueUpRate, float enchantValueUpRate, string effectTarget, int andOr,
				Constant.SkillConditionType conditionType, string conditionScript,
				Constant.SkillEffectiveBattleCategory effectiveBattleCategory, Constant.SkillRange range,
				Constant.SkillCombiCategory combiTargetCategory, string combiTargetNo, Constant.AttackType attackType,
				Constant.AttackRangeType attackRangeType)
			{
				Data = new BattleDataSkillEffect();
				Data.Id = id;
				Data.Level = level;
				Data.EnchantType = enchantType;
				Data.EnchantValueType = enchantValueType;
				Data.EnchantValueWithoutLevelUp = enchantValueWithoutLevelUp;
				Data.ModefiedEnchantValue = modefiedEnchantValue;
				Data.EnchantTime = enchantTime;
				Data.EnchantRate = enchantRate;
				Data.EffectType = effectType;
				Data.EffectValueWithoutLevelUp = effectValueWithoutLevelUp;
				Data.ModefiedEffectValue = modefiedEffectValue;
				Data.EffectValueType = effectValueType;
				Data.EffectValueUpRate = effectValueUpRate;
				Data.EnchantValueUpRate = enchantValueUpRate;
				// effectTarget, conditionScript and combiTargetNo are free strings stored as
				// given; andOr is a plain int.
				Data.EffectTarget = effectTarget;
				Data.AndOr = andOr;
				Data.ConditionType = conditionType;
				Data.ConditionScript = conditionScript;
				Data.EffectiveBattleCategory = effectiveBattleCategory;
				Data.Range = range;
				Data.CombiTargetCategory = combiTargetCategory;
				Data.CombiTargetNo = combiTargetNo;
				Data.AttackType = attackType;
				Data.AttackRangeType = attackRangeType;
			}
		}

		/// <summary>A passive skill of a record; PassiveSkillCollection.Initialize rebuilds its patterns from the skill.</summary>
		public class PassiveSkill
		{
			public static class KeyName
			{
				public const string NormalPattern = "NormalPattern";
				public const string SkillData = "SkillData";
				public const string SpecialPattern = "SpecialPattern";
			}

			/// <summary>
			/// The skill that ConvResumeData2Skill hands to PassiveSkillCollection.Initialize.
			/// </summary>
			public BattleDataSkill SkillData { get; private set; }

			public PassiveSkill(List<PassiveSkillPattern> normalPattern, List<PassiveSkillPattern> specialPattern, BattleDataSkill skillData)
			{
				SkillData = skillData;
			}
		}

		/// <summary>
		/// An enemy's master data as recorded, rebuilt into a BattleDataEnemy, the type that
		/// WaveEnemy takes for its enemy.
		/// </summary>
		public class Enemy
		{
			public static class KeyName
			{
				public const string ActiveTimeMax = "ActiveTimeMax";
				public const string Atk = "Atk";
				public const string AttackRangeType = "AttackRangeType";
				public const string AttackType = "AttackType";
				public const string BaseExp = "BaseExp";
				public const string BookNo = "BookNo";
				public const string Caption = "Caption";
				public const string ControllerId = "ControllerId";
				public const string Def = "Def";
				public const string Element = "Element";
				public const string EnemyAction = "EnemyAction";
				public const string EnemyCategoryId = "EnemyCategoryId";
				public const string EnemyCondition = "EnemyCondition";
				public const string EnemyData = "EnemyData";
				public const string EnemyExpGroupNo = "EnemyExpGroupNo";
				public const string EnemyPattern = "EnemyPattern";
				public const string EnemySequence = "EnemySequence";
				public const string EnemySkillCount = "EnemySkillCount";
				public const string EnemySkillSet = "EnemySkillSet";
				public const string EnemyType = "EnemyType";
				public const string Exp = "Exp";
				public const string ExpUpSpan = "ExpUpSpan";
				public const string GroupNo = "GroupNo";
				public const string Hp = "Hp";
				public const string IconImageId = "IconImageId";
				public const string JobId = "JobId";
				public const string MaterialId = "MaterialId";
				public const string MaxExp = "MaxExp";
				public const string MaxLevel = "MaxLevel";
				public const string Mdef = "Mdef";
				public const string ModelId = "ModelId";
				public const string Name = "Name";
				public const string ScheduleCount = "ScheduleCount";
				public const string ScheduleSet = "ScheduleSet";
				public const string Size = "Size";
				public const string Speed = "Speed";
				public const string VoiceSetId = "VoiceSetId";

				/// <summary>
				/// Keys for the attribute group; the constructor receives it as the int-to-int
				/// dictionary attributeGroup plus attributeGroupNo.
				/// </summary>
				public static class AttributeGroup
				{
					public const string Attribute = "AttributeGroup.Attribute";
					public const string AttributeCount = "AttributeGroup.AttributeCount";
					public const string AttributeKey = "AttributeGroup.AttributeKey";
					public const string AttributeNo = "AttributeGroup.AttributeNo";
					public const string AttributeValue = "AttributeGroup.AttributeValue";
				}

				/// <summary>
				/// Three levels deep, with each value repeating the full dotted path. For example,
				/// Pattern.Action.Id is "PatternSequence.Pattern.Action.Id" while
				/// Pattern.Condition.Id is "PatternSequence.Pattern.Condition.Id".
				/// </summary>
				public static class PatternSequence
				{
					public const string GroupNo = "PatternSequence.GroupNo";
					public const string PatternId = "PatternSequence.PatternId";
					public const string Priority = "PatternSequence.Priority";

					public static class Pattern
					{
						public const string ActionId = "PatternSequence.Pattern.ActionId";
						public const string ConditionId = "PatternSequence.Pattern.ConditionId";

						public static class Action
						{
							public const string Id = "PatternSequence.Pattern.Action.Id";
							public const string Script = "PatternSequence.Pattern.Action.Script";
						}

						public static class Condition
						{
							public const string Id = "PatternSequence.Pattern.Condition.Id";
							public const string Script = "PatternSequence.Pattern.Condition.Script";
						}
					}
				}
			}

			/// <summary>
			/// Named EnemyData rather than Data, unlike most classes here.
			/// </summary>
			public BattleDataEnemy EnemyData { get; private set; }

			/// <summary>The record's drop sets are taken but not restored: the replay drops nothing.</summary>
			public Enemy(long id, int bookNo, int groupNo, string name, string caption, long enemyCategoryId, Constant.EnemyType enemyType,
				int jobId, Constant.Element element, int hp, int atk, int def, int mdef, int speed, int enemyExpGroupNo, int maxLevel,
				int exp, Constant.Size size, float activeTimeMax, string iconImageId, string modelId, List<BattleDataEnemyDrop> dropItemSet,
				List<BattleDataEnemyDrop> keyDropItemSet, List<BattleDataEnemyPatternSequence> scheduleSet,
				List<BattleDataSkill> enemySkillSet, BattleDataResistGroup resistGroup, int materialId, Constant.AttackType attackType,
				Constant.AttackRangeType attackRangeType, string controllerId, long voiceSetId, Dictionary<int, int> attributeGroup,
				int attributeGroupNo)
			{
				// Stats are ints set in the order hp, atk, def, mdef, speed; activeTimeMax is the
				// only float parameter.
				EnemyData = new BattleDataEnemy();
				EnemyData.Id = id;
				EnemyData.BookNo = bookNo;
				EnemyData.GroupNo = groupNo;
				EnemyData.Name = name;
				EnemyData.Caption = caption;
				EnemyData.EnemyCategoryId = enemyCategoryId;
				EnemyData.EnemyType = enemyType;
				EnemyData.JobId = jobId;
				EnemyData.Element = element;
				EnemyData.Hp = hp;
				EnemyData.Atk = atk;
				EnemyData.Def = def;
				EnemyData.Mdef = mdef;
				EnemyData.Speed = speed;
				EnemyData.EnemyExpGroupNo = enemyExpGroupNo;
				EnemyData.MaxLevel = maxLevel;
				EnemyData.Exp = exp;
				EnemyData.Size = size;
				EnemyData.ActiveTimeMax = activeTimeMax;
				EnemyData.IconImageId = iconImageId;
				EnemyData.ModelId = modelId;
				// The schedule and skill lists, the resist group and the attribute dictionary are
				// stored by reference as given.
				EnemyData.ScheduleSet = scheduleSet;
				EnemyData.EnemySkillSet = enemySkillSet;
				EnemyData.ResistGroup = resistGroup;
				EnemyData.MaterialId = materialId;
				EnemyData.AttackType = attackType;
				EnemyData.AttackRangeType = attackRangeType;
				// controllerId is a string here, while Character's controllerId is a long.
				EnemyData.ControllerId = controllerId;
				EnemyData.VoiceSetId = voiceSetId;
				EnemyData.AttributeGroup = attributeGroup;
				EnemyData.AttributeGroupNo = attributeGroupNo;
			}
		}

		/// <summary>
		/// Places one enemy in a wave, rebuilt as a BattleDataQuestWaveEnemy.
		/// </summary>
		public class WaveEnemy
		{
			/// <summary>
			/// This table mixes casing: IsSummon and Summon start upper-case and the rest are
			/// lower-case, and the values keep that casing.
			/// </summary>
			public static class KeyName
			{
				public const string IsSummon = "IsSummon";
				public const string Summon = "Summon";
				public const string bossFlag = "bossFlag";
				public const string count = "count";
				public const string enemyId = "enemyId";
				public const string flinchingRate = "flinchingRate";
				public const string header = "header";
				public const string id = "id";
				public const string level = "level";
				public const string levelMax = "levelMax";
				public const string levelUpSpan = "levelUpSpan";
				public const string levelUpValue = "levelUpValue";
				public const string positionX = "positionX";
				public const string positionY = "positionY";
				public const string questWaveId = "questWaveId";
			}

			public BattleDataQuestWaveEnemy QuestWaveEnemy { get; private set; }

			/// <summary>
			/// The enemy object and enemyId are both passed and stored with no check that they
			/// agree. level, maxLevel, levelUpValue, levelUpSpan, positionX, positionY and bossFlag
			/// are adjacent ints, so their order must match exactly.
			/// </summary>
			public WaveEnemy(long id, long enemyId, BattleDataEnemy enemy, long questWaveId, int level, int maxLevel, int levelUpValue,
				int levelUpSpan, int positionX, int positionY, int bossFlag, float flinchingRate, int baseExp, int maxExp, int expUpSpan,
				bool isSummon)
			{
				QuestWaveEnemy = new BattleDataQuestWaveEnemy();
				QuestWaveEnemy.Id = id;
				QuestWaveEnemy.EnemyId = enemyId;
				// Stores the BattleDataEnemy reference, the same type that Enemy exposes as
				// EnemyData.
				QuestWaveEnemy.Enemy = enemy;
				QuestWaveEnemy.QuestWaveId = questWaveId;
				QuestWaveEnemy.Level = level;
				QuestWaveEnemy.MaxLevel = maxLevel;
				QuestWaveEnemy.LevelUpValue = levelUpValue;
				QuestWaveEnemy.LevelUpSpan = levelUpSpan;
				QuestWaveEnemy.PositionX = positionX;
				QuestWaveEnemy.PositionY = positionY;
				QuestWaveEnemy.BossFlag = bossFlag;
				QuestWaveEnemy.FlinchingRate = flinchingRate;
				QuestWaveEnemy.BaseExp = baseExp;
				QuestWaveEnemy.MaxExp = maxExp;
				QuestWaveEnemy.ExpUpSpan = expUpSpan;
				QuestWaveEnemy.IsSummon = isSummon;
			}
		}

		/// <summary>
		/// Keys only; no drop object is built here.
		/// </summary>
		public static class DropItem
		{
			public static class KeyName
			{
				/// <summary>
				/// Top-level values are plain names, so "Id" and "Category" here are the same
				/// strings as in Equipment, Skill and other tables; the string alone does not tell
				/// those apart.
				/// </summary>
				public const string Category = "Category";
				public const string Count = "Count";
				public const string DropDischargeGroupNo = "DropDischargeGroupNo";
				public const string DropItemCount = "DropItemCount";
				public const string DropOrder = "DropOrder";
				public const string DropTiming = "DropTiming";
				public const string EnemyId = "EnemyId";
				public const string Id = "Id";
				public const string ObjectId = "ObjectId";
				public const string Weight = "Weight";
				public const string WeightBonus = "WeightBonus";
				public const string WeightRate = "WeightRate";

				/// <summary>
				/// Key tables for four master types (character form, equipment, event point, item),
				/// each value prefixed with "MasterData." and the type name.
				/// </summary>
				public static class MasterData
				{
					public static class CharacterForm
					{
						/// <summary>
						/// For example, MasterData.CharacterForm.Atk is
						/// "MasterData.CharacterForm.Atk" and MasterData.Equipment.Atk is
						/// "MasterData.Equipment.Atk": two different strings, though both end in
						/// Atk.
						/// </summary>
						public const string Atk = "MasterData.CharacterForm.Atk";
						public const string AttributeId = "MasterData.CharacterForm.AttributeId";
						public const string BookNo = "MasterData.CharacterForm.BookNo";
						public const string Caption = "MasterData.CharacterForm.Caption";
						public const string CharacterId = "MasterData.CharacterForm.CharacterId";
						public const string Cost = "MasterData.CharacterForm.Cost";
						public const string Def = "MasterData.CharacterForm.Def";
						public const string Gender = "MasterData.CharacterForm.Gender";
						public const string GroupNo = "MasterData.CharacterForm.GroupNo";
						public const string Hp = "MasterData.CharacterForm.Hp";
						public const string Id = "MasterData.CharacterForm.Id";
						public const string JobId = "MasterData.CharacterForm.JobId";
						public const string JobName = "MasterData.CharacterForm.JobName";
						public const string Mdef = "MasterData.CharacterForm.Mdef";
						public const string Name = "MasterData.CharacterForm.Name";
						public const string Rarity = "MasterData.CharacterForm.Rarity";
						public const string Speed = "MasterData.CharacterForm.Speed";
					}

					public static class Equipment
					{
						public const string Atk = "MasterData.Equipment.Atk";
						public const string Attribute = "MasterData.Equipment.Attribute";
						public const string BookNo = "MasterData.Equipment.BookNo";
						public const string Caption = "MasterData.Equipment.Caption";
						public const string Category = "MasterData.Equipment.Category";
						public const string Cost = "MasterData.Equipment.Cost";
						public const string Def = "MasterData.Equipment.Def";
						public const string EquipmentExpGroupNo = "MasterData.Equipment.EquipmentExpGroupNo";
						public const string EquipmentOptionId = "MasterData.Equipment.EquipmentOptionId";
						public const string Gender = "MasterData.Equipment.Gender";
						public const string GroupNo = "MasterData.Equipment.GroupNo";
						public const string Hp = "MasterData.Equipment.Hp";
						public const string Id = "MasterData.Equipment.Id";
						public const string MaxLevel = "MasterData.Equipment.MaxLevel";
						public const string Mdef = "MasterData.Equipment.Mdef";
						public const string Name = "MasterData.Equipment.Name";
						public const string Rarity = "MasterData.Equipment.Rarity";
						public const string Speed = "MasterData.Equipment.Speed";
					}

					public static class EventPoint
					{
						public const string EventId = "MasterData.EventPoint.EventId";
						public const string Id = "MasterData.EventPoint.Id";
						public const string Name = "MasterData.EventPoint.Name";
					}

					public static class Item
					{
						public const string Caption = "MasterData.Item.Caption";
						public const string Category = "MasterData.Item.Category";
						public const string EventOnlyFlg = "MasterData.Item.EventOnlyFlg";
						public const string Id = "MasterData.Item.Id";
						public const string ImageId = "MasterData.Item.ImageId";
						public const string ItemCategoryId = "MasterData.Item.ItemCategoryId";
						public const string Name = "MasterData.Item.Name";
						public const string Power = "MasterData.Item.Power";
						public const string Rarity = "MasterData.Item.Rarity";
						public const string SelfOnlyFlg = "MasterData.Item.SelfOnlyFlg";
						public const string SellPrice = "MasterData.Item.SellPrice";
					}
				}
			}
		}

		/// <summary>
		/// A quest wave with its regular and summoned enemies, rebuilt into a BattleDataQuestWave;
		/// HistoryData keeps a list of these as npcQuest.
		/// </summary>
		public class Wave
		{
			/// <summary>
			/// Lower-case keys, each equal to its name.
			/// </summary>
			public static class KeyName
			{
				public const string bgmId = "bgmId";
				public const string bossFlag = "bossFlag";
				public const string directionId = "directionId";
				public const string id = "id";
				public const string name = "name";
				public const string questWaveEnemies = "questWaveEnemies";
				public const string questWaveSummonEnemies = "questWaveSummonEnemies";
				public const string story = "story";
				public const string waveCount = "waveCount";
			}

			public BattleDataQuestWave Data { get; private set; }

			/// <summary>
			/// SerializeQuestWave stores the direction id under bossFlag, the boss flag under name and
			/// the name under directionId, so the values arrive in this order.
			/// </summary>
			public Wave(long id, string directionId, int bossFlag, string name, int bgmId, string story, List<WaveEnemy> questWaveEnemies,
				List<WaveEnemy> questWaveSummonEnemies)
			{
				// A new BattleDataQuestWave whose two enemy lists are filled below with Add, so
				// BattleDataQuestWave has to create those lists itself.
				Data = new BattleDataQuestWave();
				Data.Id = id;
				Data.DirectionId = directionId;
				Data.BossFlag = bossFlag;
				Data.Name = name;
				Data.BgmId = bgmId;
				Data.Story = story;
				// Only each WaveEnemy's inner BattleDataQuestWaveEnemy goes into the wave, in
				// input order. A null questWaveEnemies or questWaveSummonEnemies argument throws
				// NullReferenceException in its foreach, while an empty one adds nothing.
				foreach (var waveEnemy in questWaveEnemies)
				{
					Data.QuestWaveEnemyList.Add(waveEnemy.QuestWaveEnemy);
				}
				// Summoned enemies go into a separate list from the regular wave enemies.
				foreach (var waveEnemy in questWaveSummonEnemies)
				{
					Data.QuestWaveSummonEnemyList.Add(waveEnemy.QuestWaveEnemy);
				}
			}
		}

		/// <summary>
		/// A quest master row rebuilt into a ParsedQuest.
		/// </summary>
		public class Quest
		{
			public static class KeyName
			{
				/// <summary>
				/// Alphabetical keys equal to their names. Quest and QuestScene share several of
				/// these strings, such as Id, Name, UseWp and ExemptionPattern.
				/// </summary>
				public const string AdvanceStartDate = "AdvanceStartDate";
				public const string AreaName = "AreaName";
				public const string Caption = "Caption";
				public const string Category = "Category";
				public const string Chapter = "Chapter";
				public const string CharacterFormId = "CharacterFormId";
				public const string CharacterId = "CharacterId";
				public const string DisplayDay = "DisplayDay";
				public const string DisplayEndDate = "DisplayEndDate";
				public const string DisplayRankMax = "DisplayRankMax";
				public const string DisplayRankMin = "DisplayRankMin";
				public const string DisplayStartDate = "DisplayStartDate";
				public const string DisplayWeek = "DisplayWeek";
				public const string ExemptionPattern = "ExemptionPattern";
				public const string ExemptionValue = "ExemptionValue";
				public const string FavorableAttribute = "FavorableAttribute";
				public const string ForbiddenCharacterId = "ForbiddenCharacterId";
				public const string GroupNo = "GroupNo";
				public const string IconImageId = "IconImageId";
				public const string Id = "Id";
				public const string KeyItemCount = "KeyItemCount";
				public const string KeyItemId = "KeyItemId";
				public const string KeyOpenMinute = "KeyOpenMinute";
				public const string Name = "Name";
				public const string NecessaryCharacterId = "NecessaryCharacterId";
				public const string NeedCharacterFormId = "NeedCharacterFormId";
				public const string NeedCharacterFormLevel = "NeedCharacterFormLevel";
				public const string NeedQuestId = "NeedQuestId";
				public const string NeedQuestSceneId = "NeedQuestSceneId";
				public const string OrderNo = "OrderNo";
				public const string PriorityEndDate = "PriorityEndDate";
				public const string QuestCategoryId = "QuestCategoryId";
				public const string QuestType = "QuestType";
				public const string Section = "Section";
				public const string SkillId = "SkillId";
				public const string SkillLevelUpFlg = "SkillLevelUpFlg";
				public const string ThumbnailImageId = "ThumbnailImageId";
				public const string UseWp = "UseWp";
			}

			public ParsedQuest Data { get; private set; }

			/// <summary>
			/// Numbers are long throughout, ids and flags alike, and the date and day fields are
			/// strings copied without parsing. With so many adjacent longs and strings, the
			/// argument order must match this list exactly.
			/// </summary>
			public Quest(long id, long groupNo, long questCategoryId, long category, long questType, string name, string areaName,
				string caption, long chapter, long section, long useWp, long characterId, long characterFormId, long skillId,
				long skillLevelUpFlg, long exemptionPattern, long exemptionValue, long displayRankMin, long displayRankMax,
				long needQuestId, string needQuestSceneId, long needCharacterFormId, long needCharacterFormLevel, string iconImageId,
				string thumbnailImageId, long favorableAttribute, string forbiddenCharacterId, string necessaryCharacterId,
				string displayDay, string displayWeek, string advanceStartDate, string priorityEndDate, string displayStartDate,
				string displayEndDate, long keyItemId, long keyItemCount, long keyOpenMinute, long orderNo)
			{
				Data = new ParsedQuest();
				Data.Id = id;
				Data.GroupNo = groupNo;
				Data.QuestCategoryId = questCategoryId;
				Data.Category = category;
				Data.QuestType = questType;
				Data.Name = name;
				Data.AreaName = areaName;
				Data.Caption = caption;
				Data.Chapter = chapter;
				Data.Section = section;
				Data.UseWp = useWp;
				Data.CharacterId = characterId;
				Data.CharacterFormId = characterFormId;
				Data.SkillId = skillId;
				Data.SkillLevelUpFlg = skillLevelUpFlg;
				Data.ExemptionPattern = exemptionPattern;
				Data.ExemptionValue = exemptionValue;
				Data.DisplayRankMin = displayRankMin;
				Data.DisplayRankMax = displayRankMax;
				Data.NeedQuestId = needQuestId;
				Data.NeedQuestSceneId = needQuestSceneId;
				Data.NeedCharacterFormId = needCharacterFormId;
				Data.NeedCharacterFormLevel = needCharacterFormLevel;
				Data.IconImageId = iconImageId;
				Data.ThumbnailImageId = thumbnailImageId;
				Data.FavorableAttribute = favorableAttribute;
				Data.ForbiddenCharacterId = forbiddenCharacterId;
				Data.NecessaryCharacterId = necessaryCharacterId;
				Data.DisplayDay = displayDay;
				Data.DisplayWeek = displayWeek;
				Data.AdvanceStartDate = advanceStartDate;
				Data.PriorityEndDate = priorityEndDate;
				Data.DisplayStartDate = displayStartDate;
				Data.DisplayEndDate = displayEndDate;
				Data.KeyItemId = keyItemId;
				Data.KeyItemCount = keyItemCount;
				Data.KeyOpenMinute = keyOpenMinute;
				Data.OrderNo = orderNo;
			}
		}

		/// <summary>
		/// Progress of a running quest battle: the current wave number and rune counts, kept as
		/// ints with private setters.
		/// </summary>
		public class QuestBattle
		{
			public static class KeyName
			{
				public const string CreatedRuneNowCount = "CreatedRuneNowCount";
				public const string NowWaveNumber = "NowWaveNumber";
				public const string RuneMaxCount = "RuneMaxCount";
				public const string WaveNumCurrent = "WaveNumCurrent";
				public const string WaveNumMax = "WaveNumMax";
			}

			public int NowWaveNumber { get; private set; }
			public int CreatedRuneNowCount { get; private set; }
			public int RuneMaxCount { get; private set; }

			/// <summary>
			/// The order is nowWaveNumber, createdRuneNowCount, runeMaxCount: three ints that
			/// compile in any order.
			/// </summary>
			public QuestBattle(int nowWaveNumber, int createdRuneNowCount, int runeMaxCount)
			{
				NowWaveNumber = nowWaveNumber;
				CreatedRuneNowCount = createdRuneNowCount;
				RuneMaxCount = runeMaxCount;
			}
		}

		/// <summary>
		/// A scene of a quest, rebuilt into a ParsedQuestScene with its thumbnail id kept beside
		/// it.
		/// </summary>
		public class QuestScene
		{
			public static class KeyName
			{
				public const string BattleBackgroundId = "BattleBackgroundId";
				public const string DisplayRankMax = "DisplayRankMax";
				public const string DisplayRankMin = "DisplayRankMin";
				public const string DrainPoint = "DrainPoint";
				public const string EnemyLevel = "EnemyLevel";
				public const string EpilogueOutline = "EpilogueOutline";
				public const string EpilogueStory = "EpilogueStory";
				public const string ExemptionPattern = "ExemptionPattern";
				public const string ExemptionValue = "ExemptionValue";
				public const string Id = "Id";
				public const string Mode = "Mode";
				public const string Name = "Name";
				public const string NeedCharacterFormId = "NeedCharacterFormId";
				public const string NeedCharacterFormLevel = "NeedCharacterFormLevel";
				public const string NeedQuestSceneId = "NeedQuestSceneId";
				public const string PrologueOutline = "PrologueOutline";
				public const string PrologueStory = "PrologueStory";
				public const string QuestId = "QuestId";
				public const string RuneMaxCount = "RuneMaxCount";
				public const string SceneNo = "SceneNo";
				public const string ThumbnailImageId = "ThumbnailImageId";
				public const string UseWp = "UseWp";
			}

			public ParsedQuestScene Data { get; private set; }
			/// <summary>The quest_scene master has no thumbnail column, so the record keeps it here.</summary>
			public string ThumbnailImageId { get; private set; }

			/// <summary>
			/// thumbnailImageId comes last and is the only argument not written into Data.
			/// </summary>
			public QuestScene(long id, long questId, string name, long mode, long sceneNo, long useWp, long exemptionPattern,
				long exemptionValue, long enemyLevel, long drainPoint, long runeMaxCount, string prologueOutline, string prologueStory,
				string epilogueOutline, string epilogueStory, long battleBackgroundId, long displayRankMin, long displayRankMax,
				string needQuestSceneId, long needCharacterFormId, long needCharacterFormLevel, string thumbnailImageId)
			{
				Data = new ParsedQuestScene();
				Data.Id = id;
				Data.QuestId = questId;
				Data.Name = name;
				Data.Mode = mode;
				Data.SceneNo = sceneNo;
				Data.UseWp = useWp;
				Data.ExemptionPattern = exemptionPattern;
				Data.ExemptionValue = exemptionValue;
				Data.EnemyLevel = enemyLevel;
				Data.DrainPoint = drainPoint;
				Data.RuneMaxCount = runeMaxCount;
				Data.PrologueOutline = prologueOutline;
				Data.PrologueStory = prologueStory;
				Data.EpilogueOutline = epilogueOutline;
				Data.EpilogueStory = epilogueStory;
				Data.BattleBackgroundId = battleBackgroundId;
				Data.DisplayRankMin = displayRankMin;
				Data.DisplayRankMax = displayRankMax;
				Data.NeedQuestSceneId = needQuestSceneId;
				Data.NeedCharacterFormId = needCharacterFormId;
				Data.NeedCharacterFormLevel = needCharacterFormLevel;
				ThumbnailImageId = thumbnailImageId;
			}
		}

		/// <summary>
		/// A player's progress on one quest, rebuilt into a Model.QuestState.
		/// </summary>
		public class QuestState
		{
			public static class KeyName
			{
				/// <summary>
				/// QuestSceneList and SceneCount are the keys for the scene list that the
				/// constructor receives as questSceneList.
				/// </summary>
				public const string ExpireDate = "ExpireDate";
				public const string IsClear = "IsClear";
				public const string IsLocked = "IsLocked";
				public const string IsNew = "IsNew";
				public const string OrderNo = "OrderNo";
				public const string QuestId = "QuestId";
				public const string QuestSceneList = "QuestSceneList";
				public const string SceneCount = "SceneCount";
			}

			/// <summary>
			/// Model.QuestState is written out in full because, inside this class, the bare name
			/// QuestState means this nested class itself.
			/// </summary>
			public Model.QuestState Data { get; private set; }

			/// <summary>
			/// isNew, isClear and isLocked are long flags, not bool, and expireDate is a string;
			/// the scene list is stored by reference.
			/// </summary>
			public QuestState(long questId, long isNew, long isClear, long isLocked, string expireDate, long sceneCount, long orderNo,
				List<Model.QuestState.QuestScene> questSceneList)
			{
				Data = new Model.QuestState();
				Data.QuestId = questId;
				Data.IsNew = isNew;
				Data.IsClear = isClear;
				Data.IsLocked = isLocked;
				Data.ExpireDate = expireDate;
				Data.SceneCount = sceneCount;
				Data.OrderNo = orderNo;
				Data.QuestSceneList = questSceneList;
			}
		}

		/// <summary>
		/// Keys only, for arena quest entries; this class builds no object.
		/// </summary>
		public static class ArenaQuest
		{
			public static class KeyName
			{
				public const string ArenaSeasonId = "ArenaSeasonId";
				public const string DefaultArenaPoint = "DefaultArenaPoint";
				public const string EncounterStory = "EncounterStory";
				public const string Id = "Id";
				public const string NeedArenaRankId = "NeedArenaRankId";
				public const string NeedQuestId = "NeedQuestId";
				public const string PartyArenaRankId = "PartyArenaRankId";
				public const string PartyLevel = "PartyLevel";
				public const string PartyName = "PartyName";
				public const string QuestId = "QuestId";
				public const string ThumbnailImageList = "ThumbnailImageList";
			}
		}
	}
}
