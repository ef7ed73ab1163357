using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Model.Master;
using ModelsUtil;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Starts a battle. The battle scene's root: on Start it makes the battle's parts it does not
	/// find under itself (settings, utility, view data, waves, phases, the party, the time
	/// control, the effects, the score, the HUD), seeds the battle's random streams, reads the selected quest scene (gv.SelectQuestScene) and the selected
	/// party (gv.UserData.PartyList[gv.SelectPartyId], its front members with their active and
	/// support skills and the abilities of the items they wear) from the user data and the masters
	/// (quest waves and their enemies, enemies with their action patterns, skills and resists,
	/// character forms, equipment and their options, skills and their effects, the party's cross
	/// talk), puts the party and the first wave's enemies into the battle and begins the initialize
	/// phase, whose end plays the battle start direction and goes on to the standby phase. The
	/// static side starts a battle from another scene and reports what fails while one is loading.
	/// </summary>
	public class BattleStartup : MonoBehaviour,
		IGetParsedQuestWaveListListener, IGetParsedQuestWaveEnemyListListener, IGetParsedEnemyListListener,
		IGetParsedCharacterFormListListener, IGetParsedSkillListListener, IGetParsedSkillEffectListListener,
		IGetParsedEquipmentListListener, IGetParsedEquipmentOptionListListener,
		IGetParsedEnemyPatternSequenceListListener, IGetParsedEnemyPatternListListener, IGetParsedEnemyActionListListener,
		IGetParsedEnemyConditionListListener, IGetParsedEnemySkillListListener, IGetParsedResistGroupListListener, IGetParsedResistListListener,
		IGetParsedCharacterListListener, IGetParsedCharacterCrosstalkListListener, IGetParsedCharacterCrosstalkConditionListListener
	{
		/// <summary>The scene the battle is played in.</summary>
		public const string SceneName = "Battle";

		private const string ErrorMessageKey = "Error_Network_Connection_Failed";
		private const string BattleEndMessageKey = "Battle_End_Message";
		private const string OkLabelKey = "Label_MessageBox_Ok";
		/// <summary>Distance between two party members standing side by side.</summary>
		private const float PartyMemberSpace = 2f;
		/// <summary>Skill points a unit holds at most (the HUD's five points).</summary>
		private const int SkillPointMax = 5;

		/// <summary>The kind of battle to start; the battle's setting takes it.</summary>
		public static Constant.BattleType BattleType { get; set; } = Constant.BattleType.Single;

		/// <summary>The server's id of the battle (from its start), sent back at its end.</summary>
		public static string BattleId { get; set; } = string.Empty;

		private List<ParsedQuestWave> questWaves;
		private List<ParsedQuestWaveEnemy> questWaveEnemies;
		private List<ParsedEnemy> enemies;
		private List<ParsedCharacterForm> characterForms;
		private List<ParsedSkill> skills;
		private List<ParsedSkillEffect> skillEffects;
		private List<ParsedEquipment> equipments;
		private List<ParsedEquipmentOption> equipmentOptions;
		private List<Model.User.Skill> memberSkills;
		private List<Model.User.Equipment> memberEquipments;
		private List<ParsedEnemyPatternSequence> patternSequences;
		private List<ParsedEnemyPattern> patterns;
		private List<ParsedEnemyAction> actions;
		private List<ParsedEnemyCondition> conditions;
		private List<ParsedEnemySkill> enemySkills;
		private List<ParsedResistGroup> resistGroups;
		private List<ParsedResist> resists;
		private List<ParsedCharacter> characters;
		private List<ParsedCharacterCrosstalk> crosstalks;
		private List<ParsedCharacterCrosstalkCondition> crosstalkConditions;
		/// <summary>Enemy skills asked of SkillInitializer and not built yet.</summary>
		private int pendingEnemySkills;

		/// <summary>Starts the opening (tutorial) battle of the selected quest scene.</summary>
		public static void StartOpeningBattle()
		{
			BattleType = Constant.BattleType.Tutorial;
			Navigator.Relocate(SceneName);
		}

		/// <summary>Starts the co-op battle of the room's members (the lobby's selected quest scene).</summary>
		public static void StartMultiBattle()
		{
			BattleType = Constant.BattleType.Multi;
			Navigator.Relocate(SceneName);
		}

		/// <summary>A part of the battle failed to load: the player is told and the battle is left.</summary>
		public static void OnError(Exception error)
		{
			Debug.LogException(error);
			var phaseManager = PhaseManager.Instance;
			ShowPopupWindow(phaseManager != null ? phaseManager.PhaseProcedure.OnBattleEnd : () => Navigator.Relocate("Home"), ErrorMessageKey);
		}

		/// <summary>Tells the player the battle has ended; onClose runs once the message is closed.</summary>
		public static void ShowPopupWindow(Action onClose)
		{
			ShowPopupWindow(onClose, BattleEndMessageKey);
		}

		private static void ShowPopupWindow(Action onClose, string messageKey)
		{
			UIMessageBox.Instance.Ok(string.Empty, Localization.Get(messageKey), OkLabelKey, selected =>
			{
				if (onClose != null)
				{
					onClose();
				}
			});
		}

		protected IEnumerator Start()
		{
			var options = Require<BattleOptionSetting>("BattleOptionSetting");
			var utility = Require<BattleUtility>("BattleUtility");
			Require<BattleViewData>("BattleViewData");
			Require<TimeCtrl>("TimeCtrl");
			Require<EffectCreator>("EffectCreator");
			Require<GameScoreSetting>("GameScoreSetting");
			var waveSetting = Require<WaveSetting>("WaveSetting");
			var party = BattleType == Constant.BattleType.Multi ? (BattleParty)Require<MultiBattleParty>("BattleParty") : Require<SingleBattleParty>("BattleParty");
			var phaseManager = Require<PhaseManager>("PhaseManager");
			// The end of the initialize phase plays the start direction (the guard tutorial holds it back until its script is ready).
			((InitializePhase)phaseManager.GetPhase(Constant.PhaseType.Initialize)).OnInitializeEnd = PlayStartDirection;
			var user = UniqueComponent<gv>.Instance;

			BattleRandom.InitializeBattleRandomSeed();
			var questScene = user.SelectQuestScene;
			waveSetting.NowQuestData = new WaveSetting.QuestData { QuestSceneId = questScene.Id, QuestAreaName = questScene.Name, DrainPoint = (int)questScene.DrainPoint };
			party.User.UserId = user.UserData.UserId;

			RequestHelper.GetParsedQuestWaveListVer2(this, null);
			RequestHelper.GetParsedQuestWaveEnemyListVer2(this, null);
			while (questWaves == null || questWaveEnemies == null)
			{
				yield return null;
			}
			questWaves = questWaves.FindAll(wave => wave.QuestSceneId == questScene.Id);
			questWaves.Sort((a, b) => a.Id.CompareTo(b.Id));
			questWaveEnemies = questWaveEnemies.FindAll(waveEnemy => questWaves.Exists(wave => wave.Id == waveEnemy.QuestWaveId));
			RequestHelper.GetParsedEnemyListVer2(this, questWaveEnemies.ConvertAll(waveEnemy => waveEnemy.EnemyId));
			RequestHelper.GetParsedEnemyPatternSequenceListVer2(this, null);
			RequestHelper.GetParsedEnemyPatternListVer2(this, null);
			RequestHelper.GetParsedEnemyActionListVer2(this, null);
			RequestHelper.GetParsedEnemyConditionListVer2(this, null);
			RequestHelper.GetParsedEnemySkillListVer2(this, null);
			RequestHelper.GetParsedResistGroupListVer2(this, null);
			RequestHelper.GetParsedResistListVer2(this, null);
			RequestHelper.GetParsedCharacterCrosstalkListVer2(this, null);
			RequestHelper.GetParsedCharacterCrosstalkConditionListVer2(this, null);

			var members = GetFrontMembers(user);
			RequestHelper.GetParsedCharacterFormListVer2(this, members.ConvertAll(form => form.CharacterFormId));
			memberSkills = user.UserData.SkillList.FindAll(skill => skill.UseFlg == 1
				&& (skill.SkillCategory == (long)Constant.SkillCategory.Active || skill.SkillCategory == (long)Constant.SkillCategory.Support)
				&& members.Exists(form => form.Id == skill.UserCharacterFormId));
			memberEquipments = user.UserData.EquipmentList.FindAll(item => members.Exists(form => GetEquippedIds(form).Contains(item.Id)));
			RequestHelper.GetParsedEquipmentListVer2(this, memberEquipments.ConvertAll(item => item.EquipmentId));
			while (equipments == null)
			{
				yield return null;
			}
			RequestHelper.GetParsedEquipmentOptionListVer2(this, equipments.ConvertAll(equipment => equipment.EquipmentOptionId));
			while (equipmentOptions == null)
			{
				yield return null;
			}
			var skillIds = memberSkills.ConvertAll(skill => skill.SkillId);
			skillIds.AddRange(equipmentOptions.ConvertAll(option => option.SkillId));
			RequestHelper.GetParsedSkillListVer2(this, skillIds);
			while (skills == null)
			{
				yield return null;
			}
			RequestHelper.GetParsedSkillEffectListVer2(this, skills.SelectMany(skill => skill.SkillEffectIds.StringToInt64List()));
			while (enemies == null || characterForms == null || skillEffects == null
				|| patternSequences == null || patterns == null || actions == null || conditions == null || enemySkills == null
				|| resistGroups == null || resists == null || crosstalks == null || crosstalkConditions == null)
			{
				yield return null;
			}
			RequestHelper.GetParsedCharacterListVer2(this, characterForms.ConvertAll(form => form.CharacterId));

			foreach (var wave in questWaves)
			{
				waveSetting.Waves.Add(CreateWave(wave));
			}
			while (pendingEnemySkills > 0 || characters == null)
			{
				yield return null;
			}
			AddCrosstalk(utility.Crosstalk);

			var playerRoot = CreateChild("Players");
			for (int i = 0; i < members.Count; i++)
			{
				var userSkill = memberSkills.Find(skill => skill.UserCharacterFormId == members[i].Id && skill.SkillCategory == (long)Constant.SkillCategory.Active);
				party.Units.Add(CreatePlayer(playerRoot, members[i], userSkill, i));
			}
			party.User.CharacterFormList = members;
			party.PlayerUnit = CreatePlayerModel(playerRoot, BattleUserData.Name);
			// The other members' characters, shown with the user's when a co-op data drain goes off.
			var multiParty = party as MultiBattleParty;
			for (int i = 0; multiParty != null && i < MultiPlayerMatchmakeData.GetMatchmakedCount(); i++)
			{
				var member = MultiPlayerMatchmakeData.GetUserData(i);
				if (member.UserId != user.UserData.UserId)
				{
					multiParty.SetUserPlayerModel(member.UserId, CreatePlayerModel(playerRoot, member.Name));
				}
			}
			party.Status.SetPartyStatus(party.PlayerUnits, party.SupportUnits, 1.0, false);

			var viewData = BattleViewData.Instance;
			viewData.WaveNumCurrent = 1;
			viewData.WaveNumMax = waveSetting.Waves.Count;
			waveSetting.CreateNowWaveEnemies(waveSetting.transform);

			CreateHud(party);
			options.IsBattleInitialized = true;

			phaseManager.ChangePhase(Constant.PhaseType.Initialize);
		}

		/// <summary>The battle start direction, then the standby phase.</summary>
		private void PlayStartDirection()
		{
			var direction = Require<BattleStartDirection>("BattleStartDirection");
			direction.OnFinished = () => PhaseManager.Instance.ChangePhase(Constant.PhaseType.Standby);
			direction.Play();
		}

		public void OnGetParsedQuestWaveList(List<ParsedQuestWave> list)
		{
			questWaves = list;
		}

		public void OnGetParsedQuestWaveEnemyList(List<ParsedQuestWaveEnemy> list)
		{
			questWaveEnemies = list;
		}

		public void OnGetParsedEnemyList(List<ParsedEnemy> list)
		{
			enemies = list;
		}

		public void OnGetParsedCharacterFormList(List<ParsedCharacterForm> list)
		{
			characterForms = list;
		}

		public void OnGetParsedSkillList(List<ParsedSkill> list)
		{
			skills = list;
		}

		public void OnGetParsedSkillEffectList(List<ParsedSkillEffect> list)
		{
			skillEffects = list;
		}

		public void OnGetParsedEquipmentList(List<ParsedEquipment> list)
		{
			equipments = list;
		}

		public void OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> list)
		{
			equipmentOptions = list;
		}

		public void OnGetParsedEnemyPatternSequenceList(List<ParsedEnemyPatternSequence> list)
		{
			patternSequences = list;
		}

		public void OnGetParsedEnemyPatternList(List<ParsedEnemyPattern> list)
		{
			patterns = list;
		}

		public void OnGetParsedEnemyActionList(List<ParsedEnemyAction> list)
		{
			actions = list;
		}

		public void OnGetParsedEnemyConditionList(List<ParsedEnemyCondition> list)
		{
			conditions = list;
		}

		public void OnGetParsedEnemySkillList(List<ParsedEnemySkill> list)
		{
			enemySkills = list;
		}

		public void OnGetParsedResistGroupList(List<ParsedResistGroup> list)
		{
			resistGroups = list;
		}

		public void OnGetParsedResistList(List<ParsedResist> list)
		{
			resists = list;
		}

		public void OnGetParsedCharacterList(List<ParsedCharacter> list)
		{
			characters = list;
		}

		public void OnGetParsedCharacterCrosstalkList(List<ParsedCharacterCrosstalk> list)
		{
			crosstalks = list;
		}

		public void OnGetParsedCharacterCrosstalkConditionList(List<ParsedCharacterCrosstalkCondition> list)
		{
			crosstalkConditions = list;
		}

		/// <summary>The part of type T under this root: the one already there, else a new child.</summary>
		private T Require<T>(string name) where T : Component
		{
			T component = GetComponentInChildren<T>(true);
			if (component == null)
			{
				ChildObjects.FindOrCreate(this, ref component, name);
			}
			return component;
		}

		private Transform CreateChild(string name)
		{
			Transform child = null;
			ChildObjects.FindOrCreate(this, ref child, name);
			return child;
		}

		/// <summary>The selected party's front members (party positions 1 to PartyFrontNumMax), in position order.</summary>
		private static List<Model.User.CharacterForm> GetFrontMembers(gv user)
		{
			var partyMembers = new List<Model.User.Party.Character>(user.UserData.PartyList[(int)user.SelectPartyId].CharacterList);
			partyMembers.RemoveAll(member => member.position < 1 || member.position > Constant.PartyFrontNumMax || member.userCharacterFormId == 0);
			partyMembers.Sort((a, b) => a.position.CompareTo(b.position));
			return partyMembers.ConvertAll(member => user.UserData.CharacterFormList.Find(form => form.Id == member.userCharacterFormId));
		}

		/// <summary>The user equipment ids the form wears (weapon and armours).</summary>
		private static long[] GetEquippedIds(Model.User.CharacterForm form)
		{
			return new[] { form.WeaponId, form.TopArmorId, form.BottomArmorId, form.HeadArmorId, form.BackArmorId };
		}

		private BattleDataQuestWave CreateWave(ParsedQuestWave master)
		{
			var wave = new BattleDataQuestWave();
			wave.Id = master.Id;
			wave.Name = master.Name;
			wave.BossFlag = (int)master.BossFlg;
			wave.DirectionId = master.DirectionId;
			int bgmId;
			wave.BgmId = int.TryParse(master.BgmId, out bgmId) ? bgmId : 0;
			foreach (var waveEnemy in questWaveEnemies.FindAll(x => x.QuestWaveId == master.Id))
			{
				wave.QuestWaveEnemyList.Add(CreateWaveEnemy(waveEnemy));
			}
			return wave;
		}

		private BattleDataQuestWaveEnemy CreateWaveEnemy(ParsedQuestWaveEnemy master)
		{
			var enemyMaster = enemies.Find(enemy => enemy.Id == master.EnemyId);
			var enemy = new BattleDataEnemy();
			enemy.Id = enemyMaster.Id;
			enemy.BookNo = (int)enemyMaster.BookNo;
			enemy.GroupNo = (int)enemyMaster.GroupNo;
			enemy.Name = enemyMaster.Name;
			enemy.Caption = enemyMaster.Caption;
			enemy.EnemyCategoryId = enemyMaster.EnemyCategoryId;
			enemy.EnemyType = (Constant.EnemyType)enemyMaster.Type;
			enemy.JobId = (int)enemyMaster.JobId;
			enemy.Element = (Constant.Element)enemyMaster.AttributeId;
			enemy.Hp = (int)enemyMaster.Hp;
			enemy.Atk = (int)enemyMaster.Atk;
			enemy.Def = (int)enemyMaster.Def;
			enemy.Mdef = (int)enemyMaster.Mdef;
			enemy.Speed = (int)enemyMaster.Speed;
			enemy.EnemyExpGroupNo = (int)enemyMaster.EnemyExpGroupNo;
			enemy.MaxLevel = (int)enemyMaster.MaxLevel;
			enemy.Exp = (int)enemyMaster.Exp;
			enemy.Size = (Constant.Size)enemyMaster.Size;
			enemy.ActiveTimeMax = enemyMaster.ActiveTime;
			enemy.IconImageId = enemyMaster.IconImageId;
			enemy.ModelId = enemyMaster.ModelId;
			enemy.AttackType = (Constant.AttackType)enemyMaster.AttackType;
			enemy.AttackRangeType = (Constant.AttackRangeType)enemyMaster.RangeType;
			enemy.ControllerId = enemyMaster.CtrId;
			enemy.ScheduleSet = patternSequences.FindAll(x => x.GroupNo == enemyMaster.PatternGroupNo).ConvertAll(CreatePatternSequence);
			enemy.ResistGroup = CreateResistGroup(resistGroups.Find(x => x.Id == enemyMaster.ResistGroupId));
			foreach (var enemySkill in enemySkills.FindAll(x => x.EnemyId == enemyMaster.Id))
			{
				pendingEnemySkills++;
				SkillInitializer.Request(new SkillInitializer.SkillInformation(enemySkill.SkillId, (int)enemySkill.Level, false), built =>
				{
					enemy.EnemySkillSet.AddRange(built);
					pendingEnemySkills--;
				});
			}

			var waveEnemy = new BattleDataQuestWaveEnemy();
			waveEnemy.Id = master.Id;
			waveEnemy.EnemyId = master.EnemyId;
			waveEnemy.Enemy = enemy;
			waveEnemy.QuestWaveId = master.QuestWaveId;
			waveEnemy.Level = (int)master.EnemyLevel;
			waveEnemy.MaxLevel = (int)master.EnemyMaxLevel;
			waveEnemy.LevelUpValue = (int)master.EnemyLevelUpValue;
			waveEnemy.LevelUpSpan = (int)master.EnemyLevelUpSpan;
			waveEnemy.PositionX = (int)master.PositionX;
			waveEnemy.PositionY = (int)master.PositionY;
			waveEnemy.DropCountMin = (int)master.MinDropCount;
			waveEnemy.DropCountMax = (int)master.MaxDromCount;
			waveEnemy.BossFlag = (int)master.BossFlg;
			waveEnemy.FlinchingRate = (float)master.FlinchingAmount;
			waveEnemy.BaseExp = (int)master.EnemyBaseExp;
			waveEnemy.MaxExp = (int)master.EnemyMaxExp;
			waveEnemy.ExpUpSpan = (int)master.EnemyExpUpSpan;
			return waveEnemy;
		}

		/// <summary>One row of an enemy's action pattern sequence, with its pattern's condition and action.</summary>
		private BattleDataEnemyPatternSequence CreatePatternSequence(ParsedEnemyPatternSequence master)
		{
			var sequence = new BattleDataEnemyPatternSequence();
			sequence.Priority = (int)master.Priority;
			sequence.GroupNo = master.GroupNo;
			sequence.PatternId = master.EnemyPatternId;
			var patternMaster = patterns.Find(x => x.Id == master.EnemyPatternId);
			if (patternMaster == null)
			{
				return sequence;
			}
			var condition = conditions.Find(x => x.Id == patternMaster.EnemyConditionId);
			var action = actions.Find(x => x.Id == patternMaster.EnemyActionId);
			sequence.Pattern = new BattleDataEnemyPattern();
			sequence.Pattern.ConditionId = patternMaster.EnemyConditionId;
			sequence.Pattern.ActionId = patternMaster.EnemyActionId;
			sequence.Pattern.Condition = condition != null ? new BattleDataEnemyCondition { Id = condition.Id, Script = condition.ScriptCode } : null;
			sequence.Pattern.Action = action != null ? new BattleDataEnemyAction { Id = action.Id, Script = action.ScriptCode, SkillId = action.SkillId, SkillCoolTurn = (int)action.SkillCoolTurn } : null;
			return sequence;
		}

		/// <summary>An enemy's resist group from its row and the resist rows of its ResistIdList (ids joined by commas).</summary>
		private BattleDataResistGroup CreateResistGroup(ParsedResistGroup master)
		{
			if (master == null)
			{
				return null;
			}
			var group = new BattleDataResistGroup();
			foreach (var id in master.ResistIdList.StringToInt64List())
			{
				var resist = resists.Find(x => x.Id == id);
				if (resist != null)
				{
					group.ResistList.Add(new BattleDataResist { Type = (Constant.EnchantType)resist.Type, BaseAmount = (float)resist.BaseResist, ReduceAmount = (float)resist.ResistData });
				}
			}
			return group;
		}

		/// <summary>
		/// The cross talk of the party's characters: each character's talk rows (the character's
		/// crosstalk group) with their conditions.
		/// </summary>
		private void AddCrosstalk(BattleUtility.CrosstalkData crosstalk)
		{
			foreach (var character in characters)
			{
				foreach (var master in crosstalks.FindAll(x => x.GroupNo == character.CrosstalkGroupNo))
				{
					var condition = crosstalkConditions.Find(x => x.Id == master.ConditionId);
					if (condition == null)
					{
						continue;
					}
					var set = new CharacterCrosstalkMessageSet();
					set.talkCharacterId = character.Id;
					set.crosstalk = new CharacterCrosstalkMessageSet.Crosstalk { MessageId = master.MessageId, Priority = master.Priority };
					set.condition = new CharacterCrosstalkMessageSet.Condition { Timing = (Constant.CrossTalkTiming)condition.Timing, TriggerCharacterId = condition.TriggerCharacterId };
					crosstalk.CrosstalkSetList.Add(set);
				}
			}
		}

		/// <summary>
		/// A party member from its user form, its form master, its active skill, its support skills
		/// and the abilities (equipment option skills) of the items it wears.
		/// </summary>
		private PlayerCtrl CreatePlayer(Transform root, Model.User.CharacterForm form, Model.User.Skill userSkill, int index)
		{
			var master = characterForms.Find(x => x.Id == form.CharacterFormId);
			var skillMaster = userSkill != null ? skills.Find(x => x.Id == userSkill.SkillId) : null;

			var status = new CharacterStatus();
			status.Index = index;
			status.IsPlayerSide = true;
			status.CharacterFormId = form.CharacterFormId;
			status.CharacterId = master.CharacterId;
			status.Name = master.Name;
			status.IconImageId = master.IconImageId;
			status.Element = (Constant.Element)master.AttributeId;
			status.Weapon = (Constant.WeaponType)master.WeaponType;
			status.AttackType = (Constant.AttackType)master.AttackType;
			status.AttackRangeType = (Constant.AttackRangeType)master.RangeType;
			status.HitCount = (int)master.HitCount;
			status.Level = (int)form.Level;
			status.Power = (int)form.Atk;
			status.Defense = (int)form.Def;
			status.Speed = (int)form.Speed;
			status.HP.MaxValue = (int)form.Hp;
			status.HP.Value = (int)form.Hp;
			status.SP = new BattlePoint(0, SkillPointMax);
			status.CustomChara = new Next.Character.Information();
			if (skillMaster != null)
			{
				status.NormalSkillData = SkillInitializer.CreateSkill(skillMaster, skillEffects, (int)userSkill.Level, false);
				status.SkillPointRevocerTimeMax = skillMaster.SpRecoverPace;
			}
			foreach (var support in memberSkills.FindAll(skill => skill.UserCharacterFormId == form.Id && skill.SkillCategory == (long)Constant.SkillCategory.Support))
			{
				AddAbility(status.SupportAbillityData, status, support.SkillId, support.Level);
			}
			foreach (var item in memberEquipments.FindAll(item => GetEquippedIds(form).Contains(item.Id)))
			{
				var equipment = equipments.Find(x => x.Id == item.EquipmentId);
				var option = equipment != null ? equipmentOptions.Find(x => x.Id == equipment.EquipmentOptionId) : null;
				if (option != null)
				{
					AddAbility(status.EquipmentAbillityData, status, option.SkillId, item.OptionLevel);
				}
			}

			var playerObject = new GameObject("Player" + index);
			playerObject.transform.SetParent(root, false);
			playerObject.transform.localPosition = new Vector3(0f, 0f, index * PartyMemberSpace);
			var player = playerObject.AddComponent<PlayerCtrl>();
			player.InitialPositon = playerObject.transform.localPosition;
			player.ActiveTimer.ActiveTimeMax = master.ActiveTime;
			player.Initialize(status);
			SetupModel(player);
			BattleOptionSetting.Instance.AutoBattle.AutoBattleUnits.Add(player);
			return player;
		}

		/// <summary>
		/// A member's own character (the user's, or in co-op another member's): it does not fight
		/// and stays hidden until the data drain shows it.
		/// </summary>
		private PlayerCtrl CreatePlayerModel(Transform root, string name)
		{
			var status = new CharacterStatus();
			status.Index = Constant.PlayerIndex;
			status.IsPlayerModel = true;
			status.Name = name;
			status.CustomChara = new Next.Character.Information();

			var playerObject = new GameObject("PlayerModel");
			playerObject.transform.SetParent(root, false);
			var player = playerObject.AddComponent<PlayerCtrl>();
			player.Initialize(status);
			SetupModel(player);
			playerObject.SetActive(false);
			player.Shadow.SetActive(false);
			return player;
		}

		/// <summary>A passive skill (an ability) of the unit from its skill row and effect rows.</summary>
		private void AddAbility(List<PassiveSkillCollection> abilities, CharacterStatus status, long skillId, long level)
		{
			var master = skills.Find(x => x.Id == skillId);
			if (master == null)
			{
				return;
			}
			var ability = new PassiveSkillCollection();
			ability.Initialize(SkillInitializer.CreateSkill(master, skillEffects, (int)level, false), status, null);
			abilities.Add(ability);
		}

		/// <summary>
		/// Readies the unit's model (a blank placeholder: the art is not shipped) as a loaded model
		/// is readied: an Animator and an animation event receiver on it, a (blank) skill aura,
		/// then ModelInitializer.
		/// </summary>
		public static void SetupModel(CharacterCtrl ctrl)
		{
			var model = ctrl.AnimCtrl.gameObject;
			_ = ctrl.AnimCtrl.MyAnimator;
			if (ctrl.SkillAura == null)
			{
				ctrl.SkillAura = new GameObject("SkillAura").AddComponent<EffectCtrl>();
				ctrl.SkillAura.transform.SetParent(ctrl.transform, false);
				ctrl.SkillAura.gameObject.SetActive(false);
			}
			if (model.GetComponent<AnimationEventReceiver>() == null)
			{
				model.AddComponent<AnimationEventReceiver>();
			}
			LGTM.ModelInitializer.Initialize(model);
		}

		/// <summary>
		/// The battle HUD: the party's hit points, the selected enemy's, the data drain gauge, the
		/// damage popups (on a widget, whose depth they take) and a view of each party member with its
		/// skill icon, whose tap uses the member's skill.
		/// </summary>
		private void CreateHud(BattleParty party)
		{
			var hud = Require<UiBattleReferenceHolder>("Hud");
			UiHpGauge partyHp = null;
			EnemyHpView enemyHp = null;
			DataDrainView dataDrain = null;
			ChildObjects.FindOrCreate(hud, ref partyHp, "PartyHp");
			ChildObjects.FindOrCreate(hud, ref enemyHp, "EnemyHp");
			ChildObjects.FindOrCreate(hud, ref dataDrain, "DataDrain");
			UIWidget damagePopupLayer = null;
			DamagePopupCreator damagePopup = null;
			ChildObjects.FindOrCreate(hud, ref damagePopupLayer, "DamagePopup");
			ChildObjects.FindOrCreate(hud, ref damagePopup, "DamagePopup");
			// The cross talk balloon, and the navigator whose waking resets the battle's talk allowances.
			CharacterCrosstalkCtrl crosstalk = null;
			BattleNaviCharacter navi = null;
			ChildObjects.FindOrCreate(hud, ref crosstalk, "Crosstalk");
			ChildObjects.FindOrCreate(hud, ref navi, "NaviCharacter");
			foreach (var player in party.PlayerUnits)
			{
				PlayerViewReference view = null;
				ChildObjects.FindOrCreate(hud, ref view, "PlayerView" + player.Status.Index);
				ChildObjects.FindOrCreate(view, ref view.RefSkillIcon, "SkillIcon");
				view.RefSkillIcon.Initialize(player);
				EventDelegate.Add(view.RefSkillIcon.gameObject.AddComponent<UIButton>().onClick, view.RefSkillIcon.OnTapExecuteSkill);
				player.SkillIcon = view.RefSkillIcon;
			}
		}
	}
}
