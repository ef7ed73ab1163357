using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Base of the organise screens (party, equipment, item box, unit and equipment selection).
	/// Start reads the master tables named in NeedDBM (forms limited to needCharacterFormList and
	/// equipment to needEquipmentList when they are set) into caches shared by every screen, then
	/// calls doDBMasterIsReady. The getters below answer from those caches and from the user data
	/// in gv. Party edits are marked in isDirtyList and sent by the screen's own request.
	/// </summary>
	public class OrganizeManager : OrganizeDataHolder,
		IGetParsedCharacterListListener,
		IGetCharacterFormListListener,
		IGetParsedCharacterExpListListener,
		IGetParsedCharacterModelListListener,
		IGetParsedCharacterSkillListListener,
		IGetParsedSkillListListener,
		IGetEquipmentListListener,
		IGetParsedEquipmentListListener,
		IGetParsedEquipmentExpListListener,
		IGetParsedEquipmentOptionListListener
	{
		public enum eDBMatserName
		{
			Character,
			CharacterForm,
			CharacterExp,
			CharacterModel,
			CharacterSkill,
			Skill,
			Equipment,
			EquipmentExp,
			EquipmentOption,
		}

		/// <summary>Index of the skill arrays: the active skill, the leader skill, the support skill.</summary>
		public enum eSkillType
		{
			Main,
			Leader,
			Support,
		}

		/// <summary>Equipment slots in the order of the slot arrays (icons Equip_01..04 for the armour).</summary>
		public enum eEquips
		{
			Weapon,
			HeadArmour,
			TopArmour,
			BottomArmour,
			BackArmour,
		}

		public enum eCharaStatus
		{
			Level,
			Get,
			Rarity,
			Atk,
			Def,
			Mdef,
			Speed,
			HP,
			Cost,
			Favorites,
			ID,
		}

		public enum eEquipStatus
		{
			Level,
			Get,
			Rarity,
			Atk,
			Def,
			Mdef,
			Speed,
			HP,
			InEquiped,
			Favorites,
			ID,
		}

		/// <summary>Weapon type of the form master (1 to 3).</summary>
		public enum eJobType
		{
			LargeSword = 1,
			TwinSword = 2,
			Noroitsue = 3,
		}

		/// <summary>LeaderSkillFlg of a user skill.</summary>
		public enum ActiveSkillFlag
		{
			NormalSkill = 0,
			LeaderSkill = 1,
		}

		/// <summary>Parties edited and not yet sent, one flag per party.</summary>
		public static List<bool> isDirtyList = new List<bool>();

		/// <summary>Set while a party selection request is waiting for its reply.</summary>
		public static bool isDirtySelectParty = false;

		/// <summary>The current party was changed and is not sent yet.</summary>
		public static bool isDirty = false;

		// Master caches shared by every organise screen.
		static readonly Dictionary<long, CharacterForm> formMasters = new Dictionary<long, CharacterForm>();
		static readonly Dictionary<long, ParsedCharacterForm> parsedFormMasters = new Dictionary<long, ParsedCharacterForm>();
		static readonly Dictionary<long, ParsedCharacter> characterMasters = new Dictionary<long, ParsedCharacter>();
		static readonly Dictionary<long, ParsedCharacterModel> characterModelMasters = new Dictionary<long, ParsedCharacterModel>();
		static readonly Dictionary<long, Model.Master.Equipment> equipmentMasters = new Dictionary<long, Model.Master.Equipment>();
		static readonly Dictionary<long, ParsedEquipment> parsedEquipmentMasters = new Dictionary<long, ParsedEquipment>();
		static List<ParsedCharacterExp> characterExpList = new List<ParsedCharacterExp>();
		static List<ParsedCharacterSkill> characterSkillList = new List<ParsedCharacterSkill>();
		static List<ParsedEquipmentExp> equipmentExpList = new List<ParsedEquipmentExp>();
		protected static List<ParsedSkill> masterSkillList = new List<ParsedSkill>();
		protected static List<ParsedEquipmentOption> masterEquipmentOptionList = new List<ParsedEquipmentOption>();

		public eDBMatserName[] NeedDBM = new eDBMatserName[0];
		public List<string> needCharacterFormList = null;
		public List<string> needEquipmentList = null;
		public Action doDBMasterIsReady = null;

		/// <summary>True once the masters of NeedDBM are read.</summary>
		public bool bReady = false;

		protected bool bLongTap = false;

		int waitingMasters = 0;
		Func<IEnumerator> globalMenuCallBack = null;
		/// <summary>Where leave goes: null the main button's scene, empty the previous scene.</summary>
		string leaveScene = string.Empty;

		protected void Start()
		{
			waitingMasters = NeedDBM.Length;
			foreach (eDBMatserName name in NeedDBM)
			{
				requestMaster(name);
			}
			StartCoroutine(waitMasters());
		}

		public virtual void OnDestroy()
		{
		}

		IEnumerator waitMasters()
		{
			while (waitingMasters > 0) yield return null;
			bReady = true;
			if (doDBMasterIsReady != null) doDBMasterIsReady();
		}

		void requestMaster(eDBMatserName name)
		{
			switch (name)
			{
			case eDBMatserName.Character:
				RequestHelper.GetParsedCharacterListVer2(this, null);
				break;
			case eDBMatserName.CharacterForm:
				RequestHelper.GetCharacterFormList(this, needCharacterFormList);
				break;
			case eDBMatserName.CharacterExp:
				RequestHelper.GetParsedCharacterExpListVer2(this, null);
				break;
			case eDBMatserName.CharacterModel:
				RequestHelper.GetParsedCharacterModelListVer2(this, null);
				break;
			case eDBMatserName.CharacterSkill:
				RequestHelper.GetParsedCharacterSkillListVer2(this, null);
				break;
			case eDBMatserName.Skill:
				RequestHelper.GetParsedSkillListVer2(this, null);
				break;
			case eDBMatserName.Equipment:
				RequestHelper.GetEquipmentList(this, needEquipmentList);
				break;
			case eDBMatserName.EquipmentExp:
				RequestHelper.GetParsedEquipmentExpListVer2(this, null);
				break;
			case eDBMatserName.EquipmentOption:
				RequestHelper.GetParsedEquipmentOptionListVer2(this, null);
				break;
			}
		}

		public void OnGetParsedCharacterList(List<ParsedCharacter> list)
		{
			foreach (var m in list) characterMasters[m.Id] = m;
			waitingMasters--;
		}

		public void OnGetCharacterFormList(List<CharacterForm> list)
		{
			foreach (var m in list)
			{
				var parsed = new ParsedCharacterForm(m);
				formMasters[parsed.Id] = m;
				parsedFormMasters[parsed.Id] = parsed;
			}
			waitingMasters--;
		}

		public void OnGetParsedCharacterExpList(List<ParsedCharacterExp> list)
		{
			characterExpList = list;
			waitingMasters--;
		}

		public void OnGetParsedCharacterModelList(List<ParsedCharacterModel> list)
		{
			foreach (var m in list) characterModelMasters[m.Id] = m;
			waitingMasters--;
		}

		public void OnGetParsedCharacterSkillList(List<ParsedCharacterSkill> list)
		{
			characterSkillList = list;
			waitingMasters--;
		}

		public void OnGetParsedSkillList(List<ParsedSkill> list)
		{
			masterSkillList = list;
			waitingMasters--;
		}

		public void OnGetEquipmentList(List<Model.Master.Equipment> list)
		{
			foreach (var m in list)
			{
				var parsed = new ParsedEquipment(m);
				equipmentMasters[parsed.Id] = m;
				parsedEquipmentMasters[parsed.Id] = parsed;
			}
			waitingMasters--;
		}

		public void OnGetParsedEquipmentList(List<ParsedEquipment> list)
		{
			foreach (var m in list) parsedEquipmentMasters[m.Id] = m;
		}

		public void OnGetParsedEquipmentExpList(List<ParsedEquipmentExp> list)
		{
			equipmentExpList = list;
			waitingMasters--;
		}

		public void OnGetParsedEquipmentOptionList(List<ParsedEquipmentOption> list)
		{
			masterEquipmentOptionList = list;
			waitingMasters--;
		}

		public static void Log(string message)
		{
			Debug.Log(message);
		}

		/// <summary>The end of a special skill's period as shown under it.</summary>
		public static string getEndDateString(DateTime endDate)
		{
			return endDate.ToString(DateFormat) + " ";
		}

		static Model.User UserData { get { return UniqueComponent<gv>.Instance.UserData; } }

		#region party

		/// <summary>The player character of this user (its form takes position 1 of every party).</summary>
		protected Model.User.Player ThisPartyPlayer { get { return UserData.PlayerList[0]; } }

		protected Model.User.Player Player { get { return ThisPartyPlayer; } }

		public Model.User.Party getCurrentParty()
		{
			return UserData.PartyList[curParty];
		}

		public Model.User.Party.Character getCurrentPartyPresence(long userCharacterFormId)
		{
			return getCurrentParty().CharacterList.Find(c => c.userCharacterFormId == userCharacterFormId && userCharacterFormId != 0);
		}

		public Model.User.Party.Character getCurrentOffencePartyPresence(long userCharacterFormId)
		{
			return UserData.PartyList[curOffenceParty].CharacterList.Find(c => c.userCharacterFormId == userCharacterFormId && userCharacterFormId != 0);
		}

		public bool isExistPlayerInCurrentParty()
		{
			return getCurrentPartyPresence(ThisPartyPlayer.UserCharacterFormId) != null;
		}

		/// <summary>Index of the first party holding the form, or -1.</summary>
		public int getPartyNum(long userCharacterFormId)
		{
			return UserData.PartyList.FindIndex(p => p.CharacterList.Exists(c => c.userCharacterFormId == userCharacterFormId && userCharacterFormId != 0));
		}

		public Model.User.Party.Character createPartyCharacter(long userCharacterFormId, long position)
		{
			return new Model.User.Party.Character { position = position, userCharacterFormId = userCharacterFormId };
		}

		/// <summary>A member index (0-based) is open when it is below the user's party member count.</summary>
		public bool isReleased(int index)
		{
			return index < UserData.MaxValueList[0].MaxPartyMemberCount;
		}

		/// <summary>The form at the party's leader position.</summary>
		public Model.User.CharacterForm getPartyLeader(int partyNo)
		{
			Model.User.Party party = UserData.PartyList[partyNo];
			return getCharacterForm(getPartyMemberIdAtPosition(partyNo, (int)party.Leader));
		}

		/// <summary>The user character form id at a position (1 to 8) of a party, or 0 when empty.</summary>
		public long getPartyMemberIdAtPosition(int partyNo, int position)
		{
			var c = UserData.PartyList[partyNo].CharacterList.Find(x => x.position == position);
			return c == null ? 0 : c.userCharacterFormId;
		}

		/// <summary>Puts the form (null empties the slot) at a member index (0-based) of a party.</summary>
		public void setMemberToParty(int partyNo, Model.User.CharacterForm cf, int index)
		{
			var list = UserData.PartyList[partyNo].CharacterList;
			while (list.Count <= index) list.Add(createPartyCharacter(0, list.Count + 1));
			list[index] = createPartyCharacter(cf == null ? 0 : cf.Id, index + 1);
		}

		public bool isThisPartyPlayer(Model.User.CharacterForm cf)
		{
			return cf != null && cf.Id == ThisPartyPlayer.UserCharacterFormId;
		}

		/// <summary>
		/// Party screens hand the request that saves their parties; the global menu's buttons and
		/// the back button run it and leave for their scene when it is done.
		/// </summary>
		protected void setGlobalMenuCallBack(Func<IEnumerator> callBack)
		{
			globalMenuCallBack = callBack;
			var menu = UniqueComponent<UIGlobalMenu>.Instance;
			menu.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON, () => leaveAfterRequest(null));
			foreach (var detail in UIGlobalMenu.detailScenes)
			{
				string scene = detail.Value;
				menu.setButtonBehavior(detail.Key, () => leaveAfterRequest(scene));
			}
		}

		protected void BackButtonCallBack()
		{
			leaveAfterRequest(string.Empty);
		}

		void leaveAfterRequest(string scene)
		{
			leaveScene = scene;
			if (globalMenuCallBack != null) StartCoroutine(globalMenuCallBack());
			else leave();
		}

		/// <summary>Saves (through the screen's request) and leaves, if the player is in the current party.</summary>
		protected void checkPlayerPresence(string nextScene)
		{
			if (!isExistPlayerInCurrentParty())
			{
				UIMessageBox.Instance.Ok(string.Empty, Localization.Get("Label_Org_Warning_NoPlayer"), "Label_MessageBox_Ok");
				return;
			}
			leaveAfterRequest(nextScene);
		}

		protected void leave()
		{
			if (leaveScene == null) UniqueComponent<UIGlobalMenu>.Instance.mainButtonBehavior();
			else if (leaveScene.Length == 0) Navigator.GoToPrevious();
			else Navigator.Navigate(leaveScene);
		}

		/// <summary>Keeps a copy of every party and of the current party number; the key gets it back.</summary>
		protected string StorePartyInfo()
		{
			string key = "PartyInfo";
			if (buPartyInfo == null) buPartyInfo = new Dictionary<string, PartyInfo>();
			buPartyInfo[key] = new PartyInfo(UserData.PartyList, curParty);
			return key;
		}

		/// <summary>
		/// With a key, puts the stored copy back into the parties edited and not sent (their edits
		/// are dropped). Without one, only the stored current party number comes back.
		/// </summary>
		protected void RestorePartyInfo(string key = null)
		{
			PartyInfo info;
			if (buPartyInfo == null || !buPartyInfo.TryGetValue(key ?? "PartyInfo", out info)) return;
			if (key != null)
			{
				List<Model.User.Party> stored = info.Copy();
				for (int i = 0; i < isDirtyList.Count && i < stored.Count && i < UserData.PartyList.Count; i++)
				{
					if (!isDirtyList[i]) continue;
					UserData.PartyList[i] = stored[i];
					isDirtyList[i] = false;
				}
			}
			curParty = info.PartyNo;
		}

		/// <summary>Copy of the parties at one moment.</summary>
		public class PartyInfo
		{
			readonly List<Model.User.Party> parties;
			public int PartyNo { get; private set; }

			public PartyInfo(List<Model.User.Party> parties, int partyNo)
			{
				this.parties = CopyOf(parties);
				PartyNo = partyNo;
			}

			public List<Model.User.Party> Copy()
			{
				return CopyOf(parties);
			}

			static List<Model.User.Party> CopyOf(List<Model.User.Party> source)
			{
				return source.Select(p => new Model.User.Party
				{
					Id = p.Id,
					Leader = p.Leader,
					DefensePartyFlg = p.DefensePartyFlg,
					CharacterList = p.CharacterList.Select(c => new Model.User.Party.Character { position = c.position, userCharacterFormId = c.userCharacterFormId }).ToList(),
				}).ToList();
			}
		}

		protected void StoreEquipInfo(int n)
		{
			if (buEquipInfo == null) buEquipInfo = new Dictionary<string, EquipInfo>();
			buEquipInfo["EquipInfo" + n] = equipInfo;
		}

		protected void RestoreSelfEquipInfo()
		{
			EquipInfo info;
			if (buEquipInfo != null && buEquipInfo.TryGetValue("EquipInfo0", out info)) equipInfo = info;
		}

		#endregion

		#region characters

		public Model.User.CharacterForm getCharacterForm(long userCharacterFormId)
		{
			return UserData.CharacterFormList.Find(cf => cf.Id == userCharacterFormId);
		}

		/// <summary>The form master of a user character form id, or null.</summary>
		public ParsedCharacterForm getCharacterFormMaster(long userCharacterFormId)
		{
			return getParsedCharacterFormMaster(getCharacterForm(userCharacterFormId));
		}

		public CharacterForm getCharacterFormMaster(Model.User.CharacterForm cf)
		{
			CharacterForm m;
			return cf != null && formMasters.TryGetValue(cf.CharacterFormId, out m) ? m : null;
		}

		public ParsedCharacterForm getParsedCharacterFormMaster(Model.User.CharacterForm cf)
		{
			return cf == null ? null : FormMaster(cf.CharacterFormId);
		}

		public ParsedCharacter getCharacterMaster(Model.User.CharacterForm cf)
		{
			var form = getParsedCharacterFormMaster(cf);
			ParsedCharacter m;
			return form != null && characterMasters.TryGetValue(form.CharacterId, out m) ? m : null;
		}

		public ParsedCharacterModel getCharacterModelMaster(long id)
		{
			ParsedCharacterModel m;
			return characterModelMasters.TryGetValue(id, out m) ? m : null;
		}

		internal static ParsedCharacterForm FormMaster(long characterFormId)
		{
			ParsedCharacterForm m;
			return parsedFormMasters.TryGetValue(characterFormId, out m) ? m : null;
		}

		internal static CharacterForm UnparsedFormMaster(long characterFormId)
		{
			CharacterForm m;
			return formMasters.TryGetValue(characterFormId, out m) ? m : null;
		}

		/// <summary>The form master ids of the whole evolution line (the same character) of a form.</summary>
		public List<long> makeEvolutionList(long characterFormId)
		{
			var form = FormMaster(characterFormId);
			if (form == null) return new List<long> { characterFormId };
			return parsedFormMasters.Values.Where(f => f.CharacterId == form.CharacterId).Select(f => f.Id).ToList();
		}

		/// <summary>A unit with its masters and party slot, without equipment.</summary>
		public UnitInfo getUnitInfo(long userCharacterFormId)
		{
			var cf = getCharacterForm(userCharacterFormId);
			if (cf == null) return new UnitInfo();
			var unit = new UnitInfo(getParsedCharacterFormMaster(cf), getCharacterMaster(cf), cf);
			unit.setPartyChara(getCurrentPartyPresence(userCharacterFormId));
			var form = unit.masterFormParsed;
			if (form != null && unit.master != null) unit.setCharacterModelMaster(getCharacterModelMaster(unit.master.CharacterModelId));
			return unit;
		}

		/// <summary>A unit with its masters, party slot and equipment.</summary>
		public UnitInfo CreateUnitInfo(long userCharacterFormId)
		{
			return setEquipmentToUnit(getUnitInfo(userCharacterFormId));
		}

		public UnitInfo setEquipmentToUnit(UnitInfo unit)
		{
			if (unit == null || unit.user == null) return unit;
			unit.setEquipInfo(createEquipInfo(unit.user.WeaponId), eEquips.Weapon);
			unit.setEquipInfo(createEquipInfo(unit.user.HeadArmorId), eEquips.HeadArmour);
			unit.setEquipInfo(createEquipInfo(unit.user.TopArmorId), eEquips.TopArmour);
			unit.setEquipInfo(createEquipInfo(unit.user.BottomArmorId), eEquips.BottomArmour);
			unit.setEquipInfo(createEquipInfo(unit.user.BackArmorId), eEquips.BackArmour);
			return unit;
		}

		#endregion

		#region skills

		static bool isSkillOf(Model.User.Skill s, eSkillType type)
		{
			switch (type)
			{
			case eSkillType.Main:
				return s.SkillCategory == (long)Constant.SkillCategory.Active && s.LeaderSkillFlg == (long)ActiveSkillFlag.NormalSkill;
			case eSkillType.Leader:
				return s.SkillCategory == (long)Constant.SkillCategory.Leader && s.LeaderSkillFlg == (long)ActiveSkillFlag.LeaderSkill;
			default:
				return s.SkillCategory == (long)Constant.SkillCategory.Leader && s.LeaderSkillFlg == (long)ActiveSkillFlag.NormalSkill;
			}
		}

		public Model.User.Skill getUserSkill(Model.User.CharacterForm cf, eSkillType type)
		{
			if (cf == null) return null;
			return UserData.SkillList.Find(s => s.UserCharacterFormId == cf.Id && isSkillOf(s, type));
		}

		public ParsedCharacterSkill getCharacterSkill(Model.User.CharacterForm cf, eSkillType type)
		{
			var us = getUserSkill(cf, type);
			return us == null ? null : getCharacterSkillMasterFromSkillId(us.SkillId, cf.CharacterFormId);
		}

		public ParsedCharacterSkill getCharacterSkillMasterFromSkillId(long skillId, long characterFormId)
		{
			return characterSkillList.Find(cs => cs.SkillId == skillId && cs.CharacterFormId == characterFormId);
		}

		/// <summary>The skill master of an id; a master with Id 0 when there is none.</summary>
		public ParsedSkill getSkillFromMasterSkillId(long skillId)
		{
			return masterSkillList.Find(s => s.Id == skillId) ?? new ParsedSkill();
		}

		public ParsedSkill getSkillMaster(Model.User.CharacterForm cf, eSkillType type)
		{
			var us = getUserSkill(cf, type);
			return us == null ? null : getSkillFromMasterSkillId(us.SkillId);
		}

		/// <summary>The special skill of the character skill is set and now within its period.</summary>
		public bool isValidSpecialEffect(ParsedCharacterSkill mmcs)
		{
			return mmcs != null && SpecialSkillExtensions.IsInPeriod(mmcs.SpecialSkillId, mmcs.SpecialStartDate, mmcs.SpecialEndDate);
		}

		public bool isValidSpecialEffect(ParsedEquipmentOption option)
		{
			return option != null && SpecialSkillExtensions.IsInPeriod(option.SpecialSkillId, option.SpecialStartDate, option.SpecialEndDate);
		}

		/// <summary>The special skill id of the equipment's option in its period, or 0.</summary>
		public long getInSpecialEffectID(EquipInfo eq)
		{
			if (eq == null) return 0;
			if (eq.masterOption == null) setupSkillMaster(eq);
			return isValidSpecialEffect(eq.masterOption) ? eq.masterOption.SpecialSkillId : 0;
		}

		/// <summary>The first special skill id in its period among the unit's skills and equipment, or 0.</summary>
		public long getInSpecialEffectID(UnitInfo unit)
		{
			if (unit == null || unit.user == null) return 0;
			foreach (eSkillType type in Enum.GetValues(typeof(eSkillType)))
			{
				var mmcs = getCharacterSkill(unit.user, type);
				if (isValidSpecialEffect(mmcs)) return mmcs.SpecialSkillId;
			}
			foreach (eEquips pos in Enum.GetValues(typeof(eEquips)))
			{
				long id = getInSpecialEffectID(unit.getEquipInfo(pos));
				if (id != 0) return id;
			}
			return 0;
		}

		/// <summary>
		/// The hearty ability of the unit: the character skill of its character unlocked at the
		/// highest friendly level the user character has reached, or null.
		/// </summary>
		public ParsedCharacterSkill getHeartyAbility(UnitInfo unit)
		{
			if (unit == null || unit.user == null || unit.masterFormParsed == null) return null;
			var chara = UserData.CharacterList.Find(c => c.Id == unit.user.UserCharacterId);
			long friendly = chara == null ? 0 : chara.FriendlyLevel;
			return characterSkillList
				.Where(cs => cs.CharacterId == unit.masterFormParsed.CharacterId && 0 < cs.FriendlyLevel && cs.FriendlyLevel <= friendly)
				.OrderByDescending(cs => cs.FriendlyLevel)
				.FirstOrDefault();
		}

		public long getSpHeartyAbilityId(UnitInfo unit)
		{
			var ha = getHeartyAbility(unit);
			return isValidSpecialEffect(ha) ? ha.SpecialSkillId : 0;
		}

		public string makeUntilDate(ParsedCharacterSkill mmcs)
		{
			DateTime end;
			return mmcs != null && DateTime.TryParse(mmcs.SpecialEndDate, out end) ? getEndDateString(end).Trim() : string.Empty;
		}

		public string makeUntilDate(ParsedEquipmentOption option)
		{
			DateTime end;
			return option != null && DateTime.TryParse(option.SpecialEndDate, out end) ? getEndDateString(end).Trim() : string.Empty;
		}

		#endregion

		#region equipment

		public Model.Master.Equipment getEquipmentMaster(Model.User.Equipment ue)
		{
			Model.Master.Equipment m;
			return ue != null && equipmentMasters.TryGetValue(ue.EquipmentId, out m) ? m : null;
		}

		public ParsedEquipment getParsedEquipmentMaster(Model.User.Equipment ue)
		{
			ParsedEquipment m;
			return ue != null && parsedEquipmentMasters.TryGetValue(ue.EquipmentId, out m) ? m : null;
		}

		internal static ParsedEquipment EquipmentMaster(long equipmentId)
		{
			ParsedEquipment m;
			return parsedEquipmentMasters.TryGetValue(equipmentId, out m) ? m : null;
		}

		/// <summary>
		/// The equipment of a user equipment id. An empty slot (0) gets an empty user equipment
		/// (Id 0); an id the user no longer has gets none (user null, uid kept).
		/// </summary>
		public EquipInfo createEquipInfo(long userEquipmentId)
		{
			var ue = userEquipmentId == 0 ? new Model.User.Equipment() : UserData.EquipmentList.Find(e => e.Id == userEquipmentId);
			var eq = ue == null ? new EquipInfo() : new EquipInfo(getEquipmentMaster(ue), ue);
			eq.uid = userEquipmentId;
			setupSkillMaster(eq);
			return eq;
		}

		/// <summary>Fills the option, skill and special skill masters of the equipment (Id 0 ones when missing).</summary>
		public void setupSkillMaster(EquipInfo eq)
		{
			if (eq.masterParsed != null && (eq.masterOption == null || eq.masterOption.Id == 0))
			{
				eq.setEquipmentOption(masterEquipmentOptionList.Find(o => o.Id == eq.masterParsed.EquipmentOptionId));
			}
			long optionSkill = eq.masterOption == null ? 0 : eq.masterOption.SkillId;
			long specialSkill = eq.masterOption == null ? 0 : eq.masterOption.SpecialSkillId;
			eq.masterSkill = getSkillFromMasterSkillId(optionSkill);
			eq.masterSpSkill = getSkillFromMasterSkillId(specialSkill);
			if (eq.masterOption == null) eq.setEquipmentOption(new ParsedEquipmentOption());
		}

		/// <summary>Total exp to reach a level in an equipment exp group.</summary>
		public long getEquipmentTotalExp(long level, long groupNo)
		{
			var e = equipmentExpList.Find(x => x.GroupNo == groupNo && x.Level == level);
			return e == null ? 0 : e.TotalExp;
		}

		/// <summary>Exp of the step up to a level in an equipment exp group.</summary>
		public long getEquipmentExp(long level, long groupNo)
		{
			var e = equipmentExpList.Find(x => x.GroupNo == groupNo && x.Level == level);
			return e == null ? 0 : e.Exp;
		}

		protected static long getCharacterTotalExp(long level, long groupNo)
		{
			var e = characterExpList.Find(x => x.GroupNo == groupNo && x.Level == level);
			return e == null ? 0 : e.TotalExp;
		}

		/// <summary>The user character form that wears the equipment, or 0.</summary>
		public long SearchEquipmentOwner(long userEquipmentId)
		{
			if (userEquipmentId == 0) return 0;
			var cf = UserData.CharacterFormList.Find(c => Wears(c, userEquipmentId));
			return cf == null ? 0 : cf.Id;
		}

		/// <summary>True when the unit has the user equipment in one of its five slots.</summary>
		static bool Wears(Model.User.CharacterForm cf, long userEquipmentId)
		{
			return cf.WeaponId == userEquipmentId || cf.HeadArmorId == userEquipmentId
				|| cf.TopArmorId == userEquipmentId || cf.BottomArmorId == userEquipmentId || cf.BackArmorId == userEquipmentId;
		}

		/// <summary>
		/// Best owned equipment of each slot for the unit, as user equipment ids in slot order: for
		/// the weapon the highest Atk of the job's weapon type, for the armour the highest Def.
		/// An item worn by another unit is taken too (the server moves it). "0" when none fits.
		/// </summary>
		public string[] selectRecommendly(eJobType job, UnitInfo unit)
		{
			var result = new string[5];
			foreach (eEquips pos in Enum.GetValues(typeof(eEquips)))
			{
				long category = (long)pos + 1;
				var best = UserData.EquipmentList
					.Where(ue => { var m = EquipmentMaster(ue.EquipmentId); return m != null && m.Category == category && (pos != eEquips.Weapon || m.WeaponType == (long)job); })
					.OrderByDescending(ue => pos == eEquips.Weapon ? ue.Atk : ue.Def)
					.FirstOrDefault();
				result[(int)pos] = best == null ? "0" : best.Id.ToString();
			}
			return result;
		}

		#endregion

		#region taps

		public virtual void onTap(GameObject go)
		{
		}

		public virtual void onLongTap(GameObject go)
		{
			bLongTap = true;
		}

		/// <summary>The warning that the party cannot be used as it is; a party screen shows its own.</summary>
		public virtual void alertPartyIsnotEnough()
		{
		}

		/// <summary>Redraws after an equipment change; the screens that show slots override it.</summary>
		public virtual void Refresh()
		{
		}

		#endregion

		/// <summary>
		/// A unit: the user character form (OrderItem's charaForm) with its masters, party slot and
		/// equipment. An empty unit (no form) stands for an empty slot.
		/// </summary>
		public class UnitInfo : OrderItem
		{
			readonly EquipInfo[] equips = new EquipInfo[5];

			public UnitInfo()
			{
			}

			public UnitInfo(ParsedCharacterForm form, Model.User.CharacterForm cf) : base(cf)
			{
				masterFormParsed = form;
				masterForm = form == null ? null : UnparsedFormMaster(form.Id);
			}

			public UnitInfo(ParsedCharacterForm form, ParsedCharacter chara, Model.User.CharacterForm cf) : this(form, cf)
			{
				master = chara;
			}

			public UnitInfo(CharacterForm form, ParsedCharacter chara, Model.User.CharacterForm cf) : base(cf)
			{
				masterForm = form;
				masterFormParsed = form == null ? null : new ParsedCharacterForm(form);
				master = chara;
			}

			public Model.User.CharacterForm user { get { return charaForm; } }
			public CharacterForm masterForm { get; private set; }
			public ParsedCharacterForm masterFormParsed { get; private set; }
			public ParsedCharacter master { get; private set; }
			public ParsedCharacterModel masterModel { get; private set; }

			public long UserId { get { return user == null ? 0 : user.Id; } }
			public long MasterId { get { return masterFormParsed == null ? 0 : masterFormParsed.Id; } }
			public string Name { get { return masterFormParsed == null ? string.Empty : masterFormParsed.Name; } }
			public long MaxLevel { get { return user == null ? 0 : user.MaxLevel; } }
			public int Attribute { get { return masterFormParsed == null ? 0 : (int)masterFormParsed.AttributeId; } }
			public int Job { get { return masterFormParsed == null ? 0 : (int)masterFormParsed.JobId; } }
			public string JobName { get { return masterFormParsed == null ? string.Empty : masterFormParsed.JobName; } }
			public int WeaponType { get { return masterFormParsed == null ? 0 : (int)masterFormParsed.WeaponType; } }
			public string IllustNo { get { return masterFormParsed == null ? string.Empty : masterFormParsed.IconImageId; } }

			/// <summary>HP, ATK and DEF with the equipment worn.</summary>
			public long GrossHp { get { return getParamWithEquipment(eCharaStatus.HP); } }
			public long GrossAtk { get { return getParamWithEquipment(eCharaStatus.Atk); } }
			public long GrossDef { get { return getParamWithEquipment(eCharaStatus.Def); } }

			public void setPartyChara(Model.User.Party.Character pc)
			{
				partyChara = pc;
			}

			public void setCharacterModelMaster(ParsedCharacterModel model)
			{
				masterModel = model;
			}

			public bool isThisPartyPlayer()
			{
				return user != null && user.Id == UniqueComponent<gv>.Instance.UserData.PlayerList[0].UserCharacterFormId;
			}

			public EquipInfo getEquipInfo(eEquips pos)
			{
				return equips[(int)pos] ?? new EquipInfo();
			}

			public void setEquipInfo(EquipInfo eq, eEquips pos)
			{
				equips[(int)pos] = eq;
			}

			/// <summary>Sets every slot from an array in slot order.</summary>
			public void setEquipInfo(EquipInfo[] eqs)
			{
				for (int i = 0; i < equips.Length && i < eqs.Length; i++) equips[i] = eqs[i];
			}

			public long getEquipmentId(eEquips pos)
			{
				return getEquipInfo(pos).UserId;
			}

			/// <summary>A status of the unit itself plus what its equipment adds.</summary>
			public int getParamWithEquipment(eCharaStatus status)
			{
				if (user == null) return 0;
				long value = getParam(status);
				foreach (var eq in equips)
				{
					if (eq == null || eq.user == null) continue;
					switch (status)
					{
					case eCharaStatus.HP: value += eq.user.Hp; break;
					case eCharaStatus.Atk: value += eq.user.Atk; break;
					case eCharaStatus.Def: value += eq.user.Def; break;
					case eCharaStatus.Mdef: value += eq.user.Mdef; break;
					case eCharaStatus.Speed: value += eq.user.Speed; break;
					}
				}
				return (int)value;
			}

			long getParam(eCharaStatus status)
			{
				switch (status)
				{
				case eCharaStatus.Level: return Level;
				case eCharaStatus.Get: return Get;
				case eCharaStatus.Rarity: return Rarity;
				case eCharaStatus.Atk: return Atk;
				case eCharaStatus.Def: return Def;
				case eCharaStatus.Mdef: return Mdef;
				case eCharaStatus.Speed: return Speed;
				case eCharaStatus.HP: return HP;
				case eCharaStatus.Cost: return Cost;
				case eCharaStatus.Favorites: return Favorites;
				default: return MasterId;
				}
			}

			/// <summary>The status shown under a thumbnail.</summary>
			public string getStatus(eCharaStatus status)
			{
				if (user == null) return string.Empty;
				switch (status)
				{
				case eCharaStatus.Level: return Localization.Get("Label_Org_LevelEN") + Level;
				case eCharaStatus.Rarity: return MenuRarity(Rarity);
				case eCharaStatus.Get: return string.Empty;
				default: return getParamWithEquipment(status).ToString();
				}
			}
		}

		static string MenuRarity(long rarity)
		{
			string[] names = { string.Empty, "N", "N+", "R", "R+", "SR", "SR+" };
			return 0 < rarity && rarity < names.Length ? Localization.Get(names[rarity]) : string.Empty;
		}

		/// <summary>
		/// A piece of equipment: the user's equipment with its master, option and skill masters.
		/// uid keeps the user equipment id asked for even when the user no longer has it.
		/// </summary>
		public class EquipInfo
		{
			public EquipInfo()
			{
			}

			public EquipInfo(Model.Master.Equipment master, Model.User.Equipment user)
			{
				this.master = master;
				this.user = user;
				masterParsed = master == null ? null : new ParsedEquipment(master);
				uid = user == null ? 0 : user.Id;
			}

			public EquipInfo(ParsedEquipment masterParsed, Model.User.Equipment user)
			{
				this.masterParsed = masterParsed;
				this.user = user;
				uid = user == null ? 0 : user.Id;
			}

			public Model.Master.Equipment master { get; private set; }
			public ParsedEquipment masterParsed { get; private set; }
			public Model.User.Equipment user { get; private set; }
			public ParsedEquipmentOption masterOption { get; private set; }
			public ParsedSkill masterSkill { get; set; }
			public ParsedSkill masterSpSkill { get; set; }
			public long uid;
			public long SpecialSkillId;

			public long UserId { get { return user == null ? 0 : user.Id; } }
			public long MasterId { get { return masterParsed == null ? 0 : masterParsed.Id; } }
			public long Category { get { return masterParsed == null ? 0 : masterParsed.Category; } }
			public long Rarity { get { return masterParsed == null ? 0 : masterParsed.Rarity; } }
			public long Level { get { return user == null ? 0 : user.Level; } }
			public long Hp { get { return user == null ? 0 : user.Hp; } }
			public long Atk { get { return user == null ? 0 : user.Atk; } }
			public long Def { get { return user == null ? 0 : user.Def; } }
			public long Mdef { get { return user == null ? 0 : user.Mdef; } }
			public long Speed { get { return user == null ? 0 : user.Speed; } }
			public long Favorites { get { return user == null ? 0 : user.KeepFlg; } }
			public long Get { get { DateTime d; return user != null && DateTime.TryParse(user.InsertDate, out d) ? d.Ticks / TimeSpan.TicksPerSecond : 0; } }

			/// <summary>1 while a unit of the user wears it.</summary>
			public long IsEquiped
			{
				get
				{
					long id = UserId;
					return id != 0 && UserData.CharacterFormList.Exists(c => Wears(c, id)) ? 1 : 0;
				}
			}

			public void setEquipmentOption(ParsedEquipmentOption option)
			{
				masterOption = option;
			}

			public string getStatus(eEquipStatus status)
			{
				if (user == null) return string.Empty;
				switch (status)
				{
				case eEquipStatus.Level: return Localization.Get("Label_Org_LevelEN") + Level;
				case eEquipStatus.Rarity: return MenuRarity(Rarity);
				case eEquipStatus.Atk: return Atk.ToString();
				case eEquipStatus.Def: return Def.ToString();
				case eEquipStatus.Mdef: return Mdef.ToString();
				case eEquipStatus.Speed: return Speed.ToString();
				case eEquipStatus.HP: return Hp.ToString();
				default: return string.Empty;
				}
			}
		}
	}
}
