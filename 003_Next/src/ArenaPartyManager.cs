/*
 * Runs the arena defense-party organizing screen. Awake selects the party flagged as the defense
 * party, or party 0, and hands setPartyFormStart to doDBMasterIsReady. That callback waits 0.1 s,
 * adds one organize slot under PartyGrid and calls showParty, which starts updatePartyInfo to
 * rebuild the skill list for the leader and up to four support members. Recommend and dissolve
 * edit the current party, mark it dirty in the static isDirtyList, destroy the slot and rebuild
 * it. While bWaitResponse is set, network callbacks decrement nWaitResponse, and a successful
 * character selection clears the dirty flag of the party that was sent.
 */
using Network;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Bellero.Yatagarasu;
using UnityEngine;

namespace Next {

public class ArenaPartyManager : OrganizeManager
                               , SelectPartyCharacterListener.IEventListener
                               , SelectPartyListener.IEventListener
                               , SelectEquipmentListener.IEventListener {
    /// <summary>
    /// Keyed by party index. updateParty stores only the entry at index 1 of its per-skill-type
    /// arrays here, and a repeat call overwrites it.
    /// </summary>
    private Dictionary<int, string> skillnamelist = new Dictionary<int, string>();
    private Dictionary<int, string> skillcaptionlist = new Dictionary<int, string>();
    public UIGrid PartyGrid;

    [SerializeField] private UIGrid gridSkill;
    [SerializeField] private GameObject PrefabSkill;
    [SerializeField] private SumParamCtrl sumCtrl;

    /// <summary>
    /// Set by showParty; from then on Update passes the current party to sumCtrl every frame.
    /// </summary>
    private bool bShownParty = false;
    [SerializeField]
    private GameObject prefabOrganizeSlot;
    [SerializeField]
    private UIArenaPartyHideSettingWindow hideSettingWindow;
	
	/// <summary>
	/// Pending-request count for the recommend flow: SelectRecommend adds one before sending and
	/// spins until the callbacks bring it back to zero.
	/// </summary>
	private int nWaitResponse = 0;
	/// <summary>
	/// True from onRecommendTap until the recommend flow ends or the dialog is declined. While it
	/// is set, callbacks decrement nWaitResponse and requestSelectCharacter skips leave().
	/// </summary>
	private bool bWaitResponse = false;
	/// <summary>
	/// Party index captured when a request is sent, so OnSelectPartyCharacter clears the dirty flag
	/// of that party even if curParty has changed since.
	/// </summary>
	private int requestingNo = 0;
	private bool clickFlag = false;
	
	void Awake() {
		OrganizeDataHolder._IsStartedPartyOrganizationTutorial = true;
		NeedDBM = new eDBMatserName[]{
			eDBMatserName.Character,
			eDBMatserName.CharacterForm,
			eDBMatserName.CharacterExp,
			eDBMatserName.CharacterModel,
			eDBMatserName.CharacterSkill,
			eDBMatserName.Skill,
			eDBMatserName.Equipment,
			eDBMatserName.EquipmentExp,
			eDBMatserName.EquipmentOption
		};	
		needCharacterFormList = new List<string>();
		foreach(var cf in UniqueComponent<gv>.Instance.UserData.CharacterFormList) {
			needCharacterFormList.Add(cf.CharacterFormId.ToString());	
		}
		needEquipmentList = new List<string>();
		foreach(var cf in UniqueComponent<gv>.Instance.UserData.EquipmentList) {
			needEquipmentList.Add(cf.EquipmentId.ToString());
		}
		// The temporary copy is saved before curParty is switched to the defense party below.
		OrganizeDataHolder.laptime = Environment.TickCount;
		OrganizeDataHolder.SaveCurPartyToTmp();

		// If the party at index 2 has DefensePartyFlg 1, curParty becomes 2. If none does,
		// FirstOrDefault gives null, IndexOf returns -1 and Math.Max turns it into 0.
		var def =  UniqueComponent<gv>.Instance.UserData.PartyList.Where(x=>x.DefensePartyFlg == 1).FirstOrDefault();
		OrganizeDataHolder.curParty = Math.Max(0, UniqueComponent<gv>.Instance.UserData.PartyList.IndexOf(def));

		// The slot is not built here; setPartyFormStart runs through this callback once the listed
		// masters are ready.
		doDBMasterIsReady = setPartyFormStart;
	}

	public override void OnDestroy()
	{
		base.OnDestroy();
	}

	void Start () {
		base.Start();
		// The global menu callback sends the current party to the server with
		// requestSelectCharacter.
		setGlobalMenuCallBack(requestSelectCharacter);
		UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(
			UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_BACK_BUTTON, 
			BackButtonCallBack
		);
		OrganizeDataHolder.prevPartyNo = OrganizeDataHolder.curParty;
        // isDirtyList is static and shared. It is replaced by an all-false list only when shorter
        // than MaxPartyCount: with 5 parties and 3 entries it becomes five false entries, while a
        // long enough list keeps its flags.
        if (OrganizeManager.isDirtyList.Count < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount)
        {
            OrganizeManager.isDirtyList = new List<bool>();
            for (int i = 0; i < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount; ++i)
            {
                OrganizeManager.isDirtyList.Add(false);
            }
        }
    }

    /// <summary>
    /// Hides every child of each slot and turns ActivateSlot back on, since setParty disabled it.
    /// It then starts the coroutine that rebuilds the skill list.
    /// </summary>
    public void showParty() {
		foreach(Transform t in PartyGrid.gameObject.transform) {
            foreach (Transform tc in t) {
                tc.gameObject.SetActive(false);
            }
			(t.GetComponent<ActivateSlot>()).enabled = true;
		}
		StartCoroutine(updatePartyInfo());

		bShownParty = true;
	}

	/// <summary>
	/// Shows an OK-only box with the localized arena warning; no callback is attached.
	/// </summary>
	public override void alertPartyIsnotEnough()
	{
		string msg = Localization.Get("Label_Arena_WarnPartyIsnotEnough");

		UIMessageBox.Instance.Open(
			string.Empty,
			msg,
			UIMessageBox.Kind.Ok,
			null,
			UIMessageBox.Selected.No,
			"Label_MessageBox_Ok",
			"Label_MessageBox_Yes",
			"Label_MessageBox_No",
			null,
			true
		);
	}

    private void Update()
    {
        if (bShownParty)
        {
            sumCtrl.setInfo(UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty]);
        }
    }

	/// <summary>
	/// Re-entry guard for updatePartyInfo: a call made while a run is in progress ends at once.
	/// </summary>
	private bool bUpdatingPartyInfo = false;

    [SerializeField]
    private PartyScrollViewButton[] skillScrButton;

    /// <summary>
    /// Reads slot 0 of PartyGrid and gathers the leader's skills per skill type and the support
    /// skills at positions 5 to 8. It then reuses grid child "0" for the leader, removes every
    /// other child, adds one item per support member and resets the scroll view.
    /// </summary>
    private IEnumerator updatePartyInfo() {
		

		if (bUpdatingPartyInfo) yield break;
		bUpdatingPartyInfo = true;
		var tParty = PartyGrid.GetChild(0).transform;
        
        

        if (tParty == null) yield break;
		// Re-enables the colliders that onSkillDragStarted or DisableSkillItem turned off.
		ActivateSkillItem(true);
		var no = OrganizeDataHolder.curParty;
		var ch = getPartyLeader(no);

		var pic = tParty.FindChild("Ctrl").GetComponent<PartyInfoCtrl>();
		if(pic == null) yield break;

		bool[] skillisMax = new bool[3];



        #region スキル
        // The leader arrays are indexed by (int)eSkillType, so each enum value has to fall in 0 to
        // 2.
        Model.Master.ParsedCharacterSkill[] mmcsLeader = new Model.Master.ParsedCharacterSkill[3];
		Model.Master.ParsedSkill[] mmsLeader = new Model.Master.ParsedSkill[3];
		Model.Master.ParsedSkill[] mmsSpLeader = new Model.Master.ParsedSkill[3];
		Model.User.Skill[] usLeader = new Model.User.Skill[3];

        //リーダー

		if(ch != null) {
            // For each type, the user skill comes first. The master skill is found by its SkillId,
            // and the character-skill master is looked up again from that skill id and the
            // leader's form id, replacing the getCharacterSkill result. An Id of 0 counts as no
            // skill, and a special skill is looked up only when SpecialSkillId is above 0.
            foreach (OrganizeManager.eSkillType skilltype in Enum.GetValues(typeof(OrganizeManager.eSkillType))) {
                usLeader[(int)skilltype] = getUserSkill(ch, skilltype);
                if (usLeader[(int)skilltype] == null)
                {
                    continue;
                }
                mmcsLeader[(int)skilltype] = getCharacterSkill(ch, skilltype);//リーダー
                mmsLeader[(int)skilltype] = getSkillFromMasterSkillId(usLeader[(int)skilltype].SkillId);
                    
                if ( mmsLeader[(int)skilltype]!= null) {
                    var x = mmsLeader[(int)skilltype];
                    mmcsLeader[(int)skilltype] = getCharacterSkillMasterFromSkillId(
                        x.Id
                        , ch.CharacterFormId);
                }
                 if(mmsLeader[(int)skilltype].Id == 0) mmsLeader[(int)skilltype] = null;

                if(mmsLeader[(int)skilltype] != null
                    && mmsLeader[(int)skilltype].Id != 0
                    && skilltype != OrganizeManager.eSkillType.Leader
                        && usLeader != null
                        && usLeader[(int)skilltype].Level == mmsLeader[(int)skilltype].MaxLevel
                        ) { skillisMax[(int)skilltype] = true; }

                if (usLeader[(int)skilltype] != null &&
                    usLeader[(int)skilltype].SpecialSkillId > 0) {
                    mmsSpLeader[(int)skilltype] = getSkillFromMasterSkillId(usLeader[(int)skilltype].SpecialSkillId);
                    if (mmsSpLeader[(int)skilltype].Id == 0) mmsSpLeader[(int)skilltype] = null;
                }
            }
        }


        //サポートメンバー
        Model.Master.ParsedCharacterSkill[] mmcsSupport = new Model.Master.ParsedCharacterSkill[4];
		Model.Master.ParsedSkill[] mmsSupport = new Model.Master.ParsedSkill[4];
		Model.Master.ParsedSkill[] mmsSpSupport = new Model.Master.ParsedSkill[4];
		Model.User.Skill[] usSupport = new Model.User.Skill[4];
		
		// Holds the form id for each support position, or 0 when it is empty; the item loop below
		// skips the zeros.
		long[] isExSup = new long[4]{0,0,0,0};
		int cntSupport = 0;
		// Index i maps to party position i + 5, so i = 0 reads position 5 and i = 3 reads position
		// 8. With positions 5 and 7 filled, cntSupport ends at 2.
		for(int i=0; i <= 3; i++) {
			var cid = getPartyMemberIdAtPosition(no,i + 5);
			if(0 < cid) {
				cntSupport++;
				isExSup[i] = cid;
				var scf = getCharacterForm(cid);
			    usSupport[i] = getUserSkill(scf, OrganizeManager.eSkillType.Support);
                if (usSupport[i] == null) continue;

                {
                    // Same lookup chain as for the leader, but only for the Support skill type and
                    // with this member's form id.
                    mmsSupport[i] = getSkillFromMasterSkillId(usSupport[i].SkillId);

                    if (mmsSupport[i] != null) {
                        var x = mmsSupport[i];
                        mmcsSupport[i] = getCharacterSkillMasterFromSkillId(
                            x.Id
                            , scf.CharacterFormId);
                    }
                    if (mmsSupport[i].Id == 0) mmsSupport[i] = null;
                    if (usSupport[i] != null &&
                        usSupport[i].SpecialSkillId > 0) {
                        mmsSpSupport[i] = getSkillFromMasterSkillId(usSupport[i].SpecialSkillId);
                        if (mmsSpSupport[i].Id == 0) mmsSpSupport[i] = null;
                    }
                }


                
            
            }
		}

        pic.setParams(no
			);

		((UIScrollView)gridSkill.transform.parent.GetComponent<UIScrollView>()).enabled = false;
		
		
		// Every child except "0" is hidden and passed to DelayedDestroy. The loop then yields one
		// frame at a time until at most one child is left.
		foreach(Transform t in gridSkill.transform) {
			if(t.name != "0") {
                t.gameObject.SetActive(false);
                DelayedDestroy.destroy(t.gameObject, 0);
            }

		}
		while(gridSkill.transform.childCount > 1) yield return null;

		// The leader item is reused when a child named "0" exists. Otherwise it is created and
		// named childCount - 1, which is "0" when the grid was empty.
		var tL = gridSkill.transform.Find("0");
		GameObject goL;
		if(tL != null) {
			goL = tL.gameObject;
		}else {
			goL = NGUITools.AddChild(gridSkill.gameObject, PrefabSkill);
			goL.name = ( gridSkill.transform.childCount - 1 ).ToString();
			if(goL.GetComponent<SkillInfomationCustomiser>() == null) goL.AddComponent<SkillInfomationCustomiser>();
		}

		UISkillInformationItem usi = goL.GetComponent<UISkillInformationItem>();
		if(usi != null) {
			usi.SetSkillCategory(Constant.SkillCategory.Leader);
			// The leader item shows the entries at index 1 of the leader arrays.
			usi.SetInfo(mmcsLeader[1], mmsLeader[1], mmsSpLeader[1], usLeader[1]);
            usi.DetailButtonPosition = UISkillInformationItem.DetailPositionType.Normal;
        }

			 // Each occupied support position adds an item named childCount - 1. With the leader
			 // at "0" and supports at positions 5 and 8, the new items become "1" and "2", so
			 // empty positions leave no gaps.
			 for(int i=0; i < 4; i++) {
        	long cid = isExSup[i];
        	if(cid == 0) continue;

			GameObject goS = NGUITools.AddChild(gridSkill.gameObject, PrefabSkill);
			goS.name = ( gridSkill.transform.childCount - 1 ).ToString();
			if(goS.GetComponent<SkillInfomationCustomiser>() == null) goS.AddComponent<SkillInfomationCustomiser>();

			UISkillInformationItem usis = goS.GetComponent<UISkillInformationItem>();
			if(usis != null) {
				usis.SetSkillCategory(Constant.SkillCategory.Support);
				usis.SetInfo(mmcsSupport[i],mmsSupport[i],mmsSpSupport[i],usSupport[i]);
			    usis.DetailButtonPosition = UISkillInformationItem.DetailPositionType.Normal;
            }
		    if (usSupport[i] != null) {
		        var maxlevel = ((usSupport[i].SpecialSkillId != 0)
		            ? (mmsSpSupport[i] == null ? 0 : mmsSpSupport[i].MaxLevel)
		            : (mmsSupport[i] == null ? 0 : mmsSupport[i].MaxLevel));


		        // With a special skill, the level is compared with the special skill's MaxLevel;
		        // otherwise it is compared with the normal skill's MaxLevel. For example, level 10
		        // against MaxLevel 10 starts the blink.
		        bool bMaxLevel =
		            (usSupport[i] != null
		                ? usSupport[i].SpecialSkillId != 0
		                    ? mmsSpSupport[i] != null &&
		                      usSupport[i].Level == mmsSpSupport[i].MaxLevel && true
		                    : mmsSupport[i] != null &&
		                      usSupport[i].Level == mmsSupport[i].MaxLevel && true
		                : maxlevel != 0);
		        if (bMaxLevel) {

		            // Picks the SkillLevel node under whichever info group is active, normal or
		            // special. TwincleLabel then alternates the level label and the MAX sprite,
		            // and is added only if the node lacks one.
		            var tBg = goS.transform.Find("Sprite - Bg");
		            Transform tLvl;
		            if (tBg.Find("SkillInfos").gameObject.activeSelf) {
		                tLvl = tBg.Find("SkillInfos").Find("Label - SkillName").Find("SkillLevel");
		            } else {
		                tLvl = tBg.Find("SpecialSkillInfos").Find("Label - SkillName").Find("SkillLevel");
		            }
		            var tLbl = tLvl.Find("Label - SkillLevel");
		            var tMax = tLvl.Find("Sprite - MAX");
		            var tl = tLvl.gameObject.GetComponent<TwincleLabel>();
		            if (tl == null) tl = tLvl.gameObject.AddComponent<TwincleLabel>();
		            tl.setBlinkObject(tLbl.gameObject, tMax.gameObject);
		            tl.bTwincling = true;
		        }
		    }
		}
		
		gridSkill.Reposition();
		((UIScrollView)gridSkill.transform.parent.GetComponent<UIScrollView>()).enabled = true;


		// The drag amount is reset to the start before the grid centres on the leader item.
		gridSkill.transform.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0,0,false);
		
		gridSkill.GetComponent<UICenterOnChild>().CenterOn(goL.transform);
        
		// Each of the first two page buttons gets one page for the leader plus one per support
		// member; two supports give 3 pages.
		for(int i = 0; i < 2; i++) {
			skillScrButton[i].setMaxPage(cntSupport + 1);
		}

        #endregion
        bUpdatingPartyInfo = false;
	}

	/// <summary>
	/// Builds per-type skill names, captions and level texts, with the localized "none" and empty
	/// strings as defaults. The level text " Lv.n" is filled only for non-Leader types that have a
	/// user skill. The scroll view is left disabled until updatePartyInfo turns it back on.
	/// </summary>
	void updateParty(Transform tParty) {
		var no = OrganizeDataHolder.curParty;
		var ch = getPartyLeader(no);
		
		var pic = tParty.FindChild("Ctrl").GetComponent<PartyInfoCtrl>();
		string[] sn = new string[]{
			Localization.Get("Label_Org_None")
			,Localization.Get("Label_Org_None")
			,Localization.Get("Label_Org_None")
		};
		string[] sk = new string[]{
			Localization.Get("Label_Org_None")
			,Localization.Get("Label_Org_None")
			,Localization.Get("Label_Org_None")
		};
		string[] sl = new string[]{
			string.Empty
			,string.Empty
			,string.Empty
		};
		bool[] skillisMax = new bool[3];
		
		if(ch != null) {
			foreach(OrganizeManager.eSkillType skilltype in Enum.GetValues(typeof(OrganizeManager.eSkillType))) {
				var sm = getSkillMaster(ch, skilltype);
				if(sm != null && sm.Id != 0) {
					sn[(int)skilltype] = sm.Name;
					var us = getUserSkill(ch, skilltype);
					if(skilltype != OrganizeManager.eSkillType.Leader && us != null) {
						sl[(int)skilltype] = " Lv." + us.Level;
						if(us.Level == sm.MaxLevel) skillisMax[(int)skilltype] = true;
					}
					sk[(int)skilltype] = getSkillMaster(ch, skilltype).Caption; 
				}
			}
		}

		pic.setParams(no
           );
        if (skillnamelist.ContainsKey(no))
        {
            skillnamelist[no] = sn[1];
            skillcaptionlist[no] = sk[1];
        }
        else
        {
            skillnamelist.Add(no, sn[1]);
            skillcaptionlist.Add(no, sk[1]);
        }
        ((UIScrollView)gridSkill.transform.parent.GetComponent<UIScrollView>()).enabled = false;
	}
	
	/// <summary>
	/// Waits 0.1 s of scaled time before building the slot.
	/// </summary>
	private IEnumerator waitPartyChange(bool tf) {
		yield return new WaitForSeconds(0.1f);
		setParty(tf); 
	}
	
	public void setPartyFormStart() {
		StartCoroutine(waitPartyChange(true));
	}
	
	/// <summary>
	/// Each call adds a new slot under PartyGrid, while updatePartyInfo reads only child 0. For
	/// that reason SelectRecommend and dissolutionParty destroy the old slots and wait for them to
	/// go before calling this.
	/// </summary>
	public void setParty(bool tf = true) {
        SupportMemberParameterRate = (float)Tables.ConstantProperty.Instance.GetDouble("SUPPORT_MEMBER_PARAMETER_RATE");
        GameObject root = NGUITools.AddChild(PartyGrid.gameObject, prefabOrganizeSlot);

        root.GetComponentInChildren<PartyInfoCtrl>().setManagaer(this);
        sumCtrl.setManagaer(this);
        updateParty(root.transform);
		foreach(Transform t in root.transform) {
			t.gameObject.SetActive(false);
		}
		// Disabled here and re-enabled by showParty, which runs right after.
		root.GetComponent<ActivateSlot>().enabled = false;

		PartyGrid.repositionNow = true;
		showParty();
    }

    /// <summary>
    /// A null party character gives an empty UnitInfo, which clears the thumbnail.
    /// </summary>
    private void setMember(Transform t, Model.User.Party.Character pi) {
		if(pi != null) {
			OrganizeManager.UnitInfo ui = new OrganizeManager.UnitInfo(getCharacterFormMaster(pi.userCharacterFormId), getCharacterForm(pi.userCharacterFormId));
			ui.setPartyChara(pi);
			t.GetComponent<ThumbnailItemCtrl>().setInfo(ui);
		}else {
			t.GetComponent<ThumbnailItemCtrl>().setInfo(new OrganizeManager.UnitInfo());
		}
	}

	/// <summary>
	/// Candidates are all owned forms except those whose master has Type 2 and those in the player
	/// form's evolution list. Each candidate gets its five equipment slots filled before sorting.
	/// </summary>
	private IEnumerator SelectRecommend() {
		List<OrganizeManager.UnitInfo> list = new List<OrganizeManager.UnitInfo>();

		List<long> isotopeIdList = new List<long>();
		isotopeIdList.AddRange(makeEvolutionList(getCharacterFormMaster(ThisPartyPlayer.UserCharacterFormId).Id)); // 同位体でもエネミーは見ないそうなので全部やってみます
		foreach(var cf in UniqueComponent<gv>.Instance.UserData.CharacterFormList) {
			var mmcf = getCharacterFormMaster(cf.Id);
			// エネミーではないか
			if(mmcf.Type == 2) continue;
			
			// 同位体ではないか
			if(isotopeIdList.Contains(mmcf.Id)) continue;

			var un = CreateUnitInfo(cf.Id);

			// 装備
			un.setEquipInfo(createEquipInfo(un.user.WeaponId), OrganizeManager.eEquips.Weapon);
			un.setEquipInfo(createEquipInfo(un.user.HeadArmorId), OrganizeManager.eEquips.HeadArmour);
			un.setEquipInfo(createEquipInfo(un.user.TopArmorId), OrganizeManager.eEquips.TopArmour);
			un.setEquipInfo(createEquipInfo(un.user.BottomArmorId), OrganizeManager.eEquips.BottomArmour);
			un.setEquipInfo(createEquipInfo(un.user.BackArmorId), OrganizeManager.eEquips.BackArmour);

			list.Add(un);
		}
		// Sorts by GrossAtk + GrossHp + GrossDef, highest first. A sum of 300 comes before 250,
		// and ties fall to Get, then UserId, both descending.
		list.Sort((a,b)=> {
			int r = 0;
			r = (b.GrossAtk + b.GrossHp + b.GrossDef).CompareTo(a.GrossAtk + a.GrossHp + a.GrossDef);
			if(r != 0) return r;
			r = (b.Get).CompareTo(a.Get);
			if(r != 0) return r;
			r = (b.UserId).CompareTo(a.UserId);
			return r;
		});
		
		Model.User.CharacterForm[] recommended = new Model.User.CharacterForm[7];//7人用
		List<long> familieList = new List<long>();//列になってる場合
		int ri = 0;
		int rj = 0;
		// Greedy pick: after a form is taken, its evolution list goes into familieList, and later
		// candidates whose MasterId is in it are skipped. With sorted X, Y, Z and Y's master in
		// X's list, X and Z are picked.
		while(ri < 7 && rj < list.Count) {//7人用
			recommended[ri] = new Model.User.CharacterForm();
			if(familieList.Contains(list[rj].MasterId)) {
				rj++;
				// When the sorted list runs out, stop. The slots not filled stay null; below, slots
				// 0 to 2 then get an empty form and slots 3 to 6 are left as they are.
				if(rj >= list.Count) break;
				continue;
			}
			
			// Slot indices at or past min(list count, MaxPartyMemberCount) get an empty form. With
			// MaxPartyMemberCount 4, indices 0 to 3 take candidates and 4 to 6 get empty forms.
			recommended[ri] = (ri < Mathf.Min(list.Count, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyMemberCount) ? list[rj].user : new Model.User.CharacterForm());
			
			Model.Master.ParsedCharacterForm mmcf = getParsedCharacterFormMaster(recommended[ri]);
		
			if(mmcf != null) familieList.AddRange(makeEvolutionList(mmcf.Id));
		
			ri++;
			rj++;
			if(rj >= list.Count) break;
		}
		
		OrganizeManager.isDirtyList[OrganizeDataHolder.curParty] = true;
		// The player's own form always goes to character slot 0. The second argument runs 1 to 8
		// along with slots 0 to 7.
		getCurrentParty().CharacterList[0] = createPartyCharacter(ThisPartyPlayer.UserCharacterFormId, 1);
		// Slots 0 to 2 are always written; a slot left unfilled gets an empty form.
		getCurrentParty().CharacterList[1] = createPartyCharacter((recommended[0] ?? new Model.User.CharacterForm()).Id, 2);
		getCurrentParty().CharacterList[2] = createPartyCharacter((recommended[1] ?? new Model.User.CharacterForm()).Id, 3);
		getCurrentParty().CharacterList[3] = createPartyCharacter((recommended[2] ?? new Model.User.CharacterForm()).Id, 4);
		
		if(recommended[3] != null)
			getCurrentParty().CharacterList[4] = createPartyCharacter(recommended[3].Id, 5);
		if(recommended[4] != null)
			getCurrentParty().CharacterList[5] = createPartyCharacter(recommended[4].Id, 6);
		if(recommended[5] != null)
			getCurrentParty().CharacterList[6] = createPartyCharacter(recommended[5].Id, 7);
		if(recommended[6] != null)
			getCurrentParty().CharacterList[7] = createPartyCharacter(recommended[6].Id, 8);

		// The count is raised before sending. bWaitResponse is still true from onRecommendTap, so
		// leave() is skipped. Both the success and failure callbacks decrement, so the wait ends
		// either way.
		nWaitResponse++;
		yield return StartCoroutine(requestSelectCharacter());
		while(nWaitResponse != 0) yield return null;

		// Old slots must be gone before the rebuild, because updatePartyInfo reads PartyGrid child
		// 0.
		foreach(Transform child in PartyGrid.gameObject.transform) {
			child.gameObject.SetActive(false);			
            UnityEngine.Object.Destroy(child.gameObject);
        }
		while(PartyGrid.transform.childCount != 0) yield return null;
		
		bWaitResponse = false;
		yield return StartCoroutine(waitPartyChange(false));

		// Pressing OK calls tutorialCheck.
		UIMessageBox.Instance.Ok(
			string.Empty,
            Localization.Get("Label_Org_OrgEnd"),
			"Label_MessageBox_Ok",
			tutorialCheck
		);
	}

	public Action onRecommendTutorial;
	/// <summary>
	/// The selection is ignored; only onYesTutorial is invoked, if it is set.
	/// </summary>
	private void tutorialCheck(UIMessageBox.Selected sel){
		if (onYesTutorial != null) {
			onYesTutorial();
		}
	}
	/// <summary>
	/// Sends slots 0 to 3 always and slots 4 to 7 only when isReleased allows them, otherwise null.
	/// The defense flag goes as a string. Outside the recommend flow, leave() is called right after
	/// sending.
	/// </summary>
	private IEnumerator requestSelectCharacter() {
		requestingNo = OrganizeDataHolder.curParty;
		RequestHelper.SelectPartyCharacter(
			this,
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].Id.ToString(),
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[0].userCharacterFormId.ToString(),
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[1].userCharacterFormId.ToString(),
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[2].userCharacterFormId.ToString(),
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[3].userCharacterFormId.ToString(),
			isReleased(4)?UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[4].userCharacterFormId.ToString():null,
			isReleased(5)?UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[5].userCharacterFormId.ToString():null,
			isReleased(6)?UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[6].userCharacterFormId.ToString():null,
			isReleased(7)?UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].CharacterList[7].userCharacterFormId.ToString():null,
			"1",
			UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].DefensePartyFlg.ToString(),
			new RequestOption.EnableFilter()
		);
		if(!bWaitResponse) leave();
		yield return null;
	}

	/// <summary>
	/// Clears every occupied position from 1 to MaxPartyMemberCount at list index i - 1 and
	/// remembers the player's form. The player is then put back at index 0, so with the player at
	/// position 3 the party ends holding only the player. The party is only marked dirty and
	/// rebuilt; no request is sent here.
	/// </summary>
	private IEnumerator dissolutionParty(int n) {
		Model.User.CharacterForm playercf = null;
		for(int i = 1; i <= UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyMemberCount; i++) {
			var cfid = getPartyMemberIdAtPosition(n, i);
			Model.User.CharacterForm cf = getCharacterForm(cfid);
			if(cf != null && isThisPartyPlayer(cf)) playercf = cf;
			if(cfid > 0) setMemberToParty(n, null, i - 1);
		}

		if(playercf != null) setMemberToParty(n, playercf, 0);
		
		OrganizeManager.isDirtyList[n] = true;
		foreach(Transform child in PartyGrid.gameObject.transform) {
			child.gameObject.SetActive(false);			
            UnityEngine.Object.Destroy(child.gameObject);
        }
		while(PartyGrid.transform.childCount != 0) yield return null;
		
		bWaitResponse = false;
		yield return StartCoroutine(waitPartyChange(true));
	}
	
	public void reactDissolutionParty(UIMessageBox.Selected sel) {
		// Only a Yes answer dissolves the party now shown.
		if(sel == UIMessageBox.Selected.Yes) StartCoroutine(dissolutionParty(OrganizeDataHolder.curParty));
	}
	
	public void onDissolutionTap() {
		string msg = Localization.Get("Label_Org_WarnDissolution");
		
		UIMessageBox.Instance.YesNo(
			string.Empty,
			msg,
			"Label_MessageBox_Yes",
			"Label_MessageBox_No",
			reactDissolutionParty
		);
	}

    [SerializeField]
    private UIActivitySkillWindow activitySkillWindow;

    public void OnClickActivitySkillButton()
    {
        // Opens the skill window for the current party's id in the ArenaDefense display.
        activitySkillWindow.Open(UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].Id, UIActivitySkillWindow.DisplayType.ArenaDefense);
    }

    /// <summary>
    /// Colliders stay off until the next updatePartyInfo run turns them back on.
    /// </summary>
    public void onSkillDragStarted() {
		ActivateSkillItem(false);
    }
	public void onSkillDragFinished() {}
    /// <summary>
    /// The last character of the tapped object's name is read as the slot number, and 4 or above
    /// marks a supporter; a name ending in "5" gives curMember 5 and bSupporter true. Taps are
    /// ignored while bLongTap is set.
    /// </summary>
    public override void onTap(GameObject go) {
		if (bLongTap) {
			return;
		}
		OrganizeDataHolder.bSupporter = Int32.Parse(go.name.Substring(go.name.Length-1,1)) >= 4;
		Bellero.Yatagarasu.Navigator.Navigate("SelectUnit", null);
		OrganizeDataHolder.curMember = Int32.Parse(go.name.Substring(go.name.Length-1,1));
    }
	
	
	public UIButton recommendButton;

	public Action onYesTutorial;

	public CharaBannerCtrl tutorialBanner;
	
    /// <summary>
    /// bWaitResponse is set before the dialog opens, and No is the default choice.
    /// </summary>
    public void onRecommendTap() {
		if (onRecommendTutorial != null) {
			onRecommendTutorial();
		}
		bWaitResponse = true;
		UIMessageBox.Instance.YesNo(
			string.Empty,
            Localization.Get("Label_Org_AskAutoSoulCard"),
			"Label_MessageBox_Yes",
			"Label_MessageBox_No",
			onBeforeRecommend,
			UIMessageBox.Selected.No);
		YesButton = GameObject.Find("YesButton");
    }
	public GameObject YesButton;
	/// <summary>
	/// Yes starts the recommend flow. No clears bWaitResponse, so later sends call leave() again.
	/// </summary>
	public void onBeforeRecommend(UIMessageBox.Selected selected){
		if (selected == UIMessageBox.Selected.Yes) {
			StartCoroutine(SelectRecommend());
		}else{
			bWaitResponse = false;
		}
	}

	public void onManualRecommendTap() {
		// 処理無し
    }

    /// <summary>
    /// Goes through the base class check with "ConfirmEquipment".
    /// </summary>
    public void onConfirmEquipmentTap() {
        checkPlayerPresence("ConfirmEquipment");
    }

    /// <summary>
    /// Clears bLongTap so taps work again after coming back from the detail view.
    /// </summary>
    public void onBackFromDetailTap() {
		bLongTap = false;
    }
	
	public void DisableSkillItem() {
		ActivateSkillItem(false);
	}
	
	/// <summary>
	/// GetComponentsInChildren without includeInactive skips inactive objects, so only colliders on
	/// active items change.
	/// </summary>
	private void ActivateSkillItem(bool tf) {
	    foreach (Transform t in gridSkill.transform) {
	        BoxCollider2D[] blist = t.GetComponentsInChildren<BoxCollider2D>();
	        foreach (BoxCollider2D box in blist) {
	            box.enabled = tf;
	        }
	    }
	}

	/// <summary>
	/// Ignored during the tutorial. The base handler runs first, and a banner with no user form
	/// returns before clickFlag is set.
	/// </summary>
	public override void onLongTap(GameObject go){
		if (OrganizeDataHolder.bInTutorial) {
			return;
		}
		base.onLongTap(go);
		// Only the first long tap on a unit navigates. The flag is never reset here, so later long
		// taps do nothing while this screen exists.
		if(clickFlag) return;
		var ctrl = go.GetComponent<CharaBannerCtrl>();
		UnitInfo us = ctrl.unitInfo;
		if (us.user == null) return;
		clickFlag = true;
		// The holder fields are set before navigating so the detail screen can read them.
		OrganizeDataHolder.unitInfo = us;
		CharaBannerCtrl.strSelected = string.Empty;
		OrganizeDataHolder.bSoulCard = true;
		Bellero.Yatagarasu.Navigator.Navigate("UnitDetail");
	}

	public void OnSelectPartyCharacter(SelectPartyCharacterResponse response) {
		if(bWaitResponse) nWaitResponse--;
		// Clears the dirty flag of the party captured in requestingNo.
		OrganizeManager.isDirtyList[requestingNo] = false;
	}

	public void OnSelectPartyCharacterFailed(string errorCode, SelectPartyCharacterResponse response) {
		if(bWaitResponse) nWaitResponse--;
	}

	/// <summary>
	/// Only a successful equipment selection decrements the pending count.
	/// </summary>
	public void OnSelectEquipment(SelectEquipmentResponse response) {
		if(bWaitResponse) nWaitResponse--;
	}

	public void OnSelectEquipmentFailed(string errorCode, SelectEquipmentResponse response) {
		
	}
	
	public void OnSelectParty(SelectPartyResponse response) {
	}
	
	public void OnSelectPartyFailed(string errorCode, SelectPartyResponse response) {
		
	}

    /// <summary>
    /// Gives the window a callback that redraws the parameters of slot 0.
    /// </summary>
    public void OnClickHideSetting()
    {
        var tParty = PartyGrid.GetChild(0).transform;
        var pic = tParty.FindChild("Ctrl").GetComponent<PartyInfoCtrl>();

        hideSettingWindow.Open(() => {
            pic.drawParams();
        });
    }

}

}
