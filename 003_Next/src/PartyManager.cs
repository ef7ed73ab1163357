/*
 * Drives a party-organization screen: a horizontally scrolling ring of party slots, where the slot
 * centered by UICenterOnChild becomes OrganizeDataHolder.curParty, plus a skill grid showing that
 * party's leader and support skills. Awake hands setPartyFormStart to doDBMasterIsReady, and that
 * path runs setParty after a 0.1 s delay, then scopeCurrentParty snaps to the current party and
 * showParty reveals the slots. Each later centering runs onCentered, which rebuilds the skill grid
 * through updatePartyInfo. Edits mark parties in the static OrganizeManager.isDirtyList. The
 * request coroutines send SelectParty and then one SelectPartyCharacter per dirty party, and the
 * REQUESTS callbacks clear the flags and count down nWaitResponse before leave runs.
 */
#define DEBUGGING_LOG

using Network;
using Model;
using System.Collections;
using System.Collections.Generic;
using Next;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Receives the results of SelectParty, SelectPartyCharacter and SelectEquipment requests
	/// through the callbacks in the REQUESTS region, because RequestHelper is passed this as the
	/// listener.
	/// </summary>
	public class PartyManager	:	OrganizeManager, SelectPartyCharacterListener.IEventListener, SelectPartyListener.IEventListener, SelectEquipmentListener.IEventListener
	{
		public UIScrollView	scView;
		public UIGrid	PartyGrid;
		UICenterOnChild	center;

		[SerializeField] private	UIGrid	gridSkill;
		[SerializeField] private GameObject	PrefabSkill;

		[SerializeField] private	SumParamCtrl	sumCtrl;
		/// <summary>
		/// Stays false until showParty runs, so Update does not track the centered slot while the
		/// grid is still being built and scoped.
		/// </summary>
		private bool	bShownParty = false;
		[SerializeField] private UILabel	lblPartyNo;
		[SerializeField] private GameObject	prefabOrganizeSlot;

		/// <summary>
		/// Counts outstanding responses. The callbacks decrement it only while bWaitResponse is
		/// true, and the waiting loops spin until it is back to zero.
		/// </summary>
		private int nWaitResponse = 0;
		private bool bWaitResponse = false;
        /// <summary>
        /// Holds the party index of the latest SelectPartyCharacter request. Both
        /// character-response callbacks clear isDirtyList at this index.
        /// </summary>
        private int requestingNo = 0;
		private bool clickFlag = false;

		/// <summary>
		/// Set true when requestSelectParty(int) has already called leave, so the parameterless
		/// requestSelectParty skips its own leave call.
		/// </summary>
		private bool breq;
		/// <summary>
		/// Set once onTap starts navigating, so that onCentered no longer restarts slot animations.
		/// </summary>
		private bool bNavigating;

		/// <summary>
		/// Key returned by StorePartyInfo in Awake; it stays empty unless the navigator reported
		/// the last scene there.
		/// </summary>
		private string buKey = string.Empty;

		public UIButton recommendButton;
		public System.Action onRecommendTutorial;
		public System.Action onYesTutorial;
		public CharaBannerCtrl tutorialBanner;
		public GameObject YesButton;
		/// <summary>
		/// Both dictionaries are keyed by party number and hold the name and caption of the skill
		/// at eSkillType index 1, overwritten each time updateParty runs for that party.
		/// </summary>
		private Dictionary<int, string> skillnamelist = new Dictionary<int, string>();
		private Dictionary<int, string> skillcaptionlist = new Dictionary<int, string>();

		/// <summary>
		/// The key is non-empty only if Awake stored party info, and the stored state is restored
		/// only when the navigator no longer reports the last scene.
		/// </summary>
		public override void OnDestroy()
		{
			if(buKey.Length != 0 && !Bellero.Yatagarasu.Navigator.IsLastScene)	RestorePartyInfo( buKey );
			
			base.OnDestroy();
		}

		void	Awake()
		{
			// Master tables this screen needs loaded before doDBMasterIsReady fires.
			NeedDBM	=	new eDBMatserName[]
				{
					eDBMatserName.Character
					, eDBMatserName.CharacterForm
					, eDBMatserName.CharacterExp
					, eDBMatserName.CharacterModel
					, eDBMatserName.CharacterSkill
					, eDBMatserName.Skill
					, eDBMatserName.Equipment
					, eDBMatserName.EquipmentExp
					, eDBMatserName.EquipmentOption
				};

			// Lists the form id of every character form and equipment the user owns, for the base
			// class's loading step.
			needCharacterFormList = new List<string>();

			foreach( Model.User.CharacterForm cf in UniqueComponent<gv>.Instance.UserData.CharacterFormList ) {
				needCharacterFormList.Add( cf.CharacterFormId.ToString() );
			}

			needEquipmentList = new List<string>();
			foreach( Model.User.Equipment eq in UniqueComponent<gv>.Instance.UserData.EquipmentList ){
				needEquipmentList.Add( eq.EquipmentId.ToString() );
			}

			// Coming from the last scene snapshots the party info now. Otherwise the info is
			// restored, except when heading to SelectUnit.
			if( Bellero.Yatagarasu.Navigator.IsLastScene )	buKey = StorePartyInfo();

			else if( Bellero.Yatagarasu.Navigator.NextScene != "SelectUnit" )
			{
				//to address the issue of resetting the scroll position when we go to the next page	
				RestorePartyInfo();
			}

			// Slot creation waits for master data, because updateParty reads skill masters.
			doDBMasterIsReady	=	setPartyFormStart;

			// The centering component reports through onCentered during normal use.
			// scopeCurrentParty and showParty temporarily swap this callback.
			center = PartyGrid.gameObject.GetComponent<UICenterOnChild>();
			center.onFinished = onCentered;
			scView = PartyGrid.transform.parent.gameObject.GetComponent<UIScrollView>();

			// Copies the current party into the temporary holder and records the tick count in
			// milliseconds as a start time.
			OrganizeDataHolder.LoadCurPartyToTmp();
			OrganizeDataHolder.laptime = System.Environment.TickCount;
		}

		void	Start()
		{
			base.Start();
			CharaBannerCtrl.strSelected = string.Empty;
			
			// Routes the global menu callback into the party-saving request coroutine.
			setGlobalMenuCallBack( requestSelectParty );

			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior( UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_BACK_BUTTON, BackButtonCallBack );

			// Remembers which party was current on entry.
			OrganizeDataHolder.prevPartyNo	=	OrganizeDataHolder.curParty;

			// The flag list is rebuilt as all-false only when it is shorter than MaxPartyCount, so
			// dirty flags from an earlier visit survive when the list is already long enough.
			if( OrganizeManager.isDirtyList.Count < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount )
            {
				OrganizeManager.isDirtyList	=	new List<bool>();
	            for(int i = 0; i < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount; i++)
	            {
	               OrganizeManager.isDirtyList.Add(false);
	            }
			}

			// While the party ring is dragged, skill items lose their colliders.
			scView.onDragStarted	+=	onSkillDragStarted;
			scView.onDragFinished	+=	onSkillDragFinished;
		}

		void	Update()
		{
			// Runs every frame once slots are shown, keeping curParty, the party label and the
			// summary panel in step with whichever slot is centered.
			if( bShownParty && null != center.centeredObject )
			{
				// Slot names are the party indexes given in setParty, and the modulo folds them
				// into 0..4, so a slot named 7 would give party 2.
				OrganizeDataHolder.curParty	= int.Parse( center.centeredObject.name ) % 5;
				// Displays one-based numbering, so curParty 2 shows as 3 out of AttackPartyCount.
				lblPartyNo.text = Localization.Get( "Label_Org_Party" ) + ( OrganizeDataHolder.curParty + 1 ).ToString() + "/" + UniqueComponent<gv>.Instance.AttackPartyCount.ToString();
					
				sumCtrl.setInfo( UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty] );
			}

		}

		// coroutine ; scopeCurrentParty
		IEnumerator scopeCurrentParty()
		{
			while( PartyGrid.transform.childCount == 0 )	yield return null;
			
			// A stiff spring makes the first centering snap quickly. showParty is chained as
			// onFinished so the slots appear only after the current party is centered.
			PartyGrid.GetComponent<UICenterOnChild>().springStrength	=	100.0f;
			PartyGrid.GetComponent<UICenterOnChild>().onFinished		=	showParty;
			// Centers on the child whose name equals curParty, which matches the naming in
			// setParty.
			PartyGrid.GetComponent<UICenterOnChild>().CenterOn( ( PartyGrid.transform.FindChild( OrganizeDataHolder.curParty.ToString() ) ).transform );
		}

		/// <summary>
		/// Keeps the slot ring endless. Each of the two passes finds the leftmost and rightmost
		/// slots by local x and wraps one across the ring when it is more than 2064 units from the
		/// centered slot. For example, with the centered slot at 0, a slot at -2580 moves by 5160
		/// to 2580. The two passes allow up to two slots per side to wrap in one scroll callback.
		/// </summary>
		public void repositionInfinitLoop()
		{
			for(int l = 0; l < 2; l++)
			{
				Transform tParty = center.centeredObject.transform;
				Transform tLeft = null;
				Transform tRight = null;
	
				float	left = float.MaxValue;
				float	right = float.MinValue;
	
				foreach( Transform tr in PartyGrid.gameObject.transform )
				{
					if( tr.localPosition.x < left )
					{
						tLeft	=	tr;
						left = tr.localPosition.x;
					}
					if( tr.localPosition.x > right )
					{
						tRight	=	tr;
						right	= tr.localPosition.x;
					}
				}
	
				if( tParty != null )
				{
					if( tParty.localPosition.x - tLeft.localPosition.x > 2064f )
						tLeft.localPosition	+=	new Vector3( 5160f, 0, 0 );
					
					if( tRight.localPosition.x - tParty.localPosition.x > 2064f )
						tRight.localPosition	-=	new Vector3( 5160f, 0, 0 );
				}
				
			}
		}

		/// <summary>
		/// Hides every slot's children and re-enables its ActivateSlot. It then restores the softer
		/// 8.0 spring and the onCentered callback that scopeCurrentParty replaced.
		/// </summary>
		public void showParty()
		{
			foreach( Transform tr in PartyGrid.gameObject.transform )
			{
				foreach( Transform tslot in tr )
					tslot.gameObject.SetActive( false );
				tr.GetComponent<ActivateSlot>().enabled	=	true;
			}
			
			PartyGrid.GetComponent<UICenterOnChild>().springStrength	=	8.0f;
			StartCoroutine( updatePartyInfo() );
			PartyGrid.GetComponent<UICenterOnChild>().onFinished		=	onCentered;
			bShownParty = true;
		}

		/// <summary>
		/// Re-entry guard: a second updatePartyInfo started while one is running exits immediately.
		/// </summary>
		bool	bUpdatingPartyInfo;

		/// <summary>
		/// Rebuilds the skill grid for the centered party. It resolves the leader's skill from the
		/// user skill plus masters, then the skills of up to four supports at positions 5 to 8. All
		/// items except the leader card "0" are destroyed, and one card is created per occupied
		/// support position. The pager is sized to supports plus one.
		/// </summary>
		IEnumerator	updatePartyInfo()
		{
			if( bUpdatingPartyInfo )	yield break;
			bUpdatingPartyInfo = true;

			while( center.centeredObject == null )	yield	return	null;

			Transform tParty = center.centeredObject.transform;
			if( tParty == null )	yield break;

			// Re-enables skill item colliders that onSkillDragStarted turned off.
			ActivateSkillItem( true );

			int	no	=	int.Parse( tParty.name );

			// leader
			Model.User.CharacterForm	ch	=	getPartyLeader(no);
			PartyInfoCtrl	pic	=	tParty.FindChild("Ctrl").GetComponent<PartyInfoCtrl>();
			if( pic == null )	yield break;

			bool[]	skillisMax = new bool[3];

			// These arrays have three entries and are indexed by casting eSkillType, so only the
			// Leader entry is filled here.
			Model.Master.ParsedCharacterSkill[]	mmcsLeader	=	new Model.Master.ParsedCharacterSkill[ 3 ];
			Model.Master.ParsedSkill[]	mmsLeader	=	new Model.Master.ParsedSkill[ 3 ];
			Model.Master.ParsedSkill[]	mmsSpLeader	=	new Model.Master.ParsedSkill[ 3 ];
			Model.User.Skill[]	usLeader	=	new Model.User.Skill[ 3 ];

			if( ch != null )
			{
				eSkillType	skilltype = eSkillType.Leader;
				usLeader[(int)skilltype]	=	getUserSkill(ch, skilltype );
				if( usLeader[(int)skilltype] != null )
				{
					mmcsLeader	[(int)skilltype] = getCharacterSkill( ch, skilltype );
					mmsLeader	[(int)skilltype] = getSkillFromMasterSkillId(	usLeader[(int)skilltype].SkillId );
					
					// A master skill with Id 0 counts as no skill, so the card receives null.
					if(	mmsLeader[(int)skilltype].Id == 0 )	mmsLeader[(int)skilltype] = null;
					
					// The leader's special skill comes from the character-skill master's
					// SpecialSkillId and is used only when isValidSpecialEffect accepts it.
					if(	mmcsLeader[(int)skilltype] != null && mmcsLeader[(int)skilltype].SpecialSkillId > 0 )
						if(	isValidSpecialEffect(mmcsLeader[(int)skilltype]) )
						{
							mmsSpLeader	[(int)skilltype] = getSkillFromMasterSkillId(	mmcsLeader[(int)skilltype].SpecialSkillId );
							
							if(	mmsSpLeader[(int)skilltype] != null && mmsSpLeader[(int)skilltype].Id == 0 )	mmsSpLeader[(int)skilltype] = null;
						}
				}
			}
			
			// support
			long[]	isExSup	=	new long[4];
			Model.Master.ParsedCharacterSkill[]	mmcsSupport	=	new Model.Master.ParsedCharacterSkill[ 4 ];
			Model.Master.ParsedSkill[]	mmsSupport	=	new Model.Master.ParsedSkill[ 4 ];
			Model.Master.ParsedSkill[]	mmsSpSupport	=	new Model.Master.ParsedSkill[ 4 ];
			Model.User.Skill[]	usSupport	=	new Model.User.Skill[ 4 ];
			
			int	cntSupport	=	0;
			for( int i = 0 ; i <= 3 ; i++ )
			{
				// Support members sit at party positions 5 to 8, one past the leader and
				// main-member positions.
				long	cid	=	getPartyMemberIdAtPosition( no, i + 5 );
				if( 0 < cid )
				{
					cntSupport++;
					
					isExSup[i]	=	cid;

					Model.User.CharacterForm	scf		=	getCharacterForm( cid );
					usSupport[i] = getUserSkill(scf, eSkillType.Support );
					if(usSupport[i] != null)
					{
						mmsSupport[i] = getSkillFromMasterSkillId(	usSupport[i].SkillId );
						if(mmsSupport[i] != null){
							mmcsSupport[i]  = getCharacterSkillMasterFromSkillId( mmsSupport[i].Id, scf.CharacterFormId );
						}

						if(	mmsSupport[i].Id == 0 )	mmsSupport[i] = null;
						
						// Unlike the leader, a support's special skill is taken from the user
						// skill's SpecialSkillId.
						if(	null != usSupport[i] && usSupport[i].SpecialSkillId > 0 )
						{
							mmsSpSupport[i]	=	getSkillFromMasterSkillId(	usSupport[i].SpecialSkillId );
							
							if(	mmsSpSupport[i].Id == 0 )	mmsSpSupport[i] = null;
						}
					}
				}
			}

			pic.setParams( no );

			// The scroll view stays disabled while the grid is rebuilt. Every child except "0" is
			// hidden and destroyed, and the loop waits until only one child remains, because
			// destruction is delayed.
			gridSkill.transform.parent.GetComponent<UIScrollView>().enabled	=	false;
			foreach(	Transform t in gridSkill.transform )
				if( t.name != "0" )
				{
					t.gameObject.SetActive( false );
					DelayedDestroy.destroy(t.gameObject);
				}

			while( gridSkill.transform.childCount > 1 ) yield return	null;

			Transform	tL	=	gridSkill.transform.Find( "0" );
			GameObject	goL;
			
			// When no leader card exists yet, a new one is made. As the only child, it gets the
			// name "0" from childCount - 1.
			if(tL != null)
				goL	=	tL.gameObject;
			else
			{
				goL	=	NGUITools.AddChild(gridSkill.gameObject, PrefabSkill);
				goL.name	=	(gridSkill.transform.childCount - 1).ToString();

				if(goL.GetComponent<SkillInfomationCustomiser>() == null)
				{
					goL.AddComponent<SkillInfomationCustomiser>();
				}
			}
			
			UISkillInformationItem usi = goL.GetComponent<UISkillInformationItem>();
			if(usi != null)
			{
				usi.SetSkillCategory( Constant.SkillCategory.Leader );
				usi.DetailButtonPosition = UISkillInformationItem.DetailPositionType.Normal;
				usi.SetInfo(
					mmcsLeader[ (int)eSkillType.Leader ],
					mmsLeader[ (int)eSkillType.Leader ],
					mmsSpLeader[ (int)eSkillType.Leader ],
					usLeader[ (int)eSkillType.Leader ]
				);
			}

			for( int i = 0; i < 4 ; i++ )
			{
				if( isExSup[i] == 0 )	continue;

				// Naming by childCount - 1 numbers support cards 1, 2, 3 in creation order after
				// the leader card.
				GameObject	goS	=	NGUITools.AddChild(gridSkill.gameObject, PrefabSkill);
				goS.name	=	(gridSkill.transform.childCount - 1).ToString();

				if(goS.GetComponent<SkillInfomationCustomiser>() == null)
				{
					goS.AddComponent<SkillInfomationCustomiser>();

				}

				UISkillInformationItem usis = goS.GetComponent<UISkillInformationItem>();
				if(usis != null)
				{
					usis.SetSkillCategory( Constant.SkillCategory.Support );
					usis.DetailButtonPosition = UISkillInformationItem.DetailPositionType.Normal;
					usis.SetInfo(
						mmcsSupport[ i ],
						mmsSupport[ i ]	,
						mmsSpSupport[ i ],
						usSupport[ i ]
					);
				}

				if( usSupport[i] == null )	continue;

				// Takes the special skill's MaxLevel when the user skill has a special skill,
				// otherwise the normal skill's, and 0 when the chosen master is missing.
				long	maxlevel	=	(usSupport[i].SpecialSkillId != 0) ? (( mmsSpSupport[ i ] == null ) ? 0 : mmsSpSupport[ i ].MaxLevel): (( mmsSupport[ i ] == null ) ? 0 : mmsSupport[ i ].MaxLevel) ;
				// Since usSupport[i] is non-null here, the result is whether the user level equals
				// the chosen master's MaxLevel. For example, Level 10 against MaxLevel 10 gives
				// true.
				bool bMaxLevel = (usSupport[i] != null) ? 
					usSupport[i].SpecialSkillId != 0 ?
					mmsSpSupport[ i ] != null 	&& usSupport[i].Level	==	mmsSpSupport[ i ].MaxLevel && true
					: mmsSupport[ i ] != null	&& usSupport[i].Level	==	mmsSupport[ i ].MaxLevel	&& true
					: maxlevel != 0 ;

				if(bMaxLevel)
				{
					// The level label sits under whichever of the normal or special info blocks is
					// active. A TwincleLabel, added if missing, alternates that label with the MAX
					// sprite.
					Transform tBg = goS.transform.Find("Sprite - Bg");
					Transform tLvl; 
					if(tBg.Find("SkillInfos").gameObject.activeSelf)
					{
						tLvl = tBg.Find("SkillInfos").Find("Label - SkillName").Find("SkillLevel");
					}
					else
					{
						tLvl = tBg.Find("SpecialSkillInfos").Find("Label - SkillName").Find("SkillLevel");
					}

					Transform tLbl = tLvl.Find("Label - SkillLevel");
					Transform tMax = tLvl.Find("Sprite - MAX");
					TwincleLabel tl = tLvl.gameObject.GetComponent<TwincleLabel>();
					
					if(tl == null)
					{
						tl = tLvl.gameObject.AddComponent<TwincleLabel>();
					}
					
					tl.setBlinkObject(	tLbl.gameObject, tMax.gameObject) ;
					tl.bTwincling = true;
				}
			}
			// Re-lays out the cards, re-enables scrolling, resets the drag position and centers
			// the leader card.
			gridSkill.Reposition();
			gridSkill.transform.parent.GetComponent<UIScrollView>().enabled	=	true;
			gridSkill.transform.parent.gameObject.GetComponent<UIScrollView>().SetDragAmount(0, 0, false);
			gridSkill.GetComponent<UICenterOnChild>().CenterOn( goL.transform );

			// One page per support card plus the leader, so two supports give three pages.
			skillScrButton[0].setMaxPage( cntSupport + 1 );
			skillScrButton[1].setMaxPage( cntSupport + 1 );

			bUpdatingPartyInfo = false;
		}

		/// <summary>
		/// Prepares one slot at build time. For each eSkillType value, it takes the master name and
		/// caption and, for non-leader types with a user skill, a level string. Only the index 1
		/// name and caption are kept, in the per-party dictionaries.
		/// </summary>
		private	void	updateParty(  Transform tParty )
		{
			OrganizeManager.Log("updateParty");
			int	no	=	int.Parse( tParty.name );

			// leader
			Model.User.CharacterForm	ch	=	getPartyLeader(no);
			PartyInfoCtrl	pic	=	tParty.FindChild("Ctrl").GetComponent<PartyInfoCtrl>();

			int	j;
			// Defaults show the localized "none" label for any skill type without a master skill.
			string[]	skillName	=	new string[ 3 ];
			for( j = 0 ; j <= 2 ; j++ )
				skillName[ j ]	=	Localization.Get( "Label_Org_None" );
			
			string[]	skillCaption	=	new string[ 3 ];
			for( j = 0 ; j <= 2 ; j++ )
				skillCaption[ j ]	=	Localization.Get( "Label_Org_None" );
						
			string[]	skillLevel	=	new string[ 3 ] {string.Empty, string.Empty,string.Empty};

			bool[]	skillisMax = new bool[3];
			if( ch != null )
			{
				// The values of eSkillType are used as indexes into three-entry arrays, so they
				// must lie in 0..2.
				System.Array	alist	=	System.Enum.GetValues( typeof(eSkillType) );
				foreach(	eSkillType	i in alist )
				{
					Model.Master.ParsedSkill	sm	=	getSkillMaster(ch, i );
					if( sm != null && sm.Id != 0L )
					{
						skillName[(int)i] = sm.Name;
						Model.User.Skill	su	=	getUserSkill( ch, i );

						if( i != eSkillType.Leader && su != null )
						{
							skillLevel[ (int)i ]	= " Lv." + su.Level;

							if( su.Level == sm.MaxLevel )
								skillisMax[ (int)i ] = true;
						}
							
						skillCaption[(int)i] = getSkillMaster(ch, i ).Caption;
					}


				}
			}
			pic.setParams( no );
			
			if(skillnamelist.ContainsKey(no))
			{
				skillnamelist[no]    = skillName[1];
				skillcaptionlist[no] = skillCaption[1]; 
			}
			else
			{
				skillnamelist.Add(no, skillName[1]);
				skillcaptionlist.Add(no,skillCaption[1]);
			}
			gridSkill.transform.parent.GetComponent<UIScrollView>().enabled	=	false;
		}

		/// <summary>
		/// The 0.1 s pause runs before slots are created, both at start-up and after the grid is
		/// cleared.
		/// </summary>
		IEnumerator	waitPartyChange(bool tf) {
			yield return new WaitForSeconds(0.1f);
			setParty(tf);
		}

		public	void	setPartyFormStart()
		{
			StartCoroutine(waitPartyChange(true));
		}

		/// <summary>
		/// Creates one slot per attack party, named by its index and placed at index times
		/// cellWidth. Each slot's children are hidden and its ActivateSlot disabled until
		/// showParty. With tf false, the caller does the scoping itself, as SelectRecommend does.
		/// </summary>
		public	void	setParty( bool tf = true )
		{
			this.SupportMemberParameterRate = (float)Tables.ConstantProperty.Instance.GetDouble("SUPPORT_MEMBER_PARAMETER_RATE");

	        for(int i = 0; i < UniqueComponent<gv>.Instance.AttackPartyCount; i++)
	        {
	            GameObject				go	=	NGUITools.AddChild(PartyGrid.gameObject, prefabOrganizeSlot);

	            go.transform.name					=	i.ToString();
	            go.transform.localPosition		=	new Vector3( i * PartyGrid.cellWidth, 0,0 );
				go.GetComponentInChildren<PartyInfoCtrl>().setManagaer( this );
				sumCtrl.setManagaer( this );

				updateParty( go.transform );

				PartyGrid.GetComponent<UICenterOnChild>().Recenter();

				foreach( Transform tr in go.transform )
				{
					tr.gameObject.SetActive( false );
				}
				go.GetComponent<ActivateSlot>().enabled	=	false;

				// Keeps the first-member banner of the current party for tutorial code.
				if(i == (int)OrganizeDataHolder.curParty)
				{
					Transform t = go.transform.FindChild("MainSoul1");
					tutorialBanner = t.GetComponent<CharaBannerCtrl>();
				}

	        }

			if(tf)	StartCoroutine(scopeCurrentParty());
		}

		/// <summary>
		/// An empty UnitInfo is shown when the party position has no character.
		/// </summary>
		private void	setMember( Transform t, Model.User.Party.Character part )
		{
			if( part != null )
			{
				UnitInfo ut = new UnitInfo ( getCharacterFormMaster( part.userCharacterFormId ), getCharacterForm( part.userCharacterFormId ) );
				ut.setPartyChara( part );
				t.GetComponent<ThumbnailItemCtrl>().setInfo( ut );
			}
			else
			{	
				t.GetComponent<ThumbnailItemCtrl>().setInfo( new UnitInfo () );
			}
		}

		/// <summary>
		/// Fills the current party automatically. The player stays at position 1 and up to seven
		/// other owned forms fill positions 2 to 8. Candidates exclude master Type 2 and the
		/// player's evolution line. They are ranked by attack plus HP plus defence, and at most one
		/// form is taken per evolution family. The party is then sent, and the grid is rebuilt.
		/// </summary>
		IEnumerator		SelectRecommend()
		{
			const int	MAX_NUM	=	7;

			List<UnitInfo>	list	=	new List<UnitInfo>();

			List<long>		isotopeIdList	=	new List<long>();
			isotopeIdList.AddRange( makeEvolutionList( getCharacterFormMaster( ThisPartyPlayer.UserCharacterFormId ).Id ) );

			foreach( Model.User.CharacterForm cf in UniqueComponent<gv>.Instance.UserData.CharacterFormList ) {
				Model.Master.ParsedCharacterForm mmcf = getCharacterFormMaster( cf.Id );

				// Forms whose master Type is 2 are never recommended.
				if( mmcf.Type == 2 )	continue;
				//同位体は除く
				if(isotopeIdList.Contains(mmcf.Id)){
					continue;
				}
				
				UnitInfo		un		=	CreateUnitInfo( cf.Id );
		
				// Equipment is attached so the Gross totals used for sorting include it.
				un.setEquipInfo( createEquipInfo(un.user.WeaponId), eEquips.Weapon );
				un.setEquipInfo( createEquipInfo(un.user.HeadArmorId), eEquips.HeadArmour );
				un.setEquipInfo( createEquipInfo(un.user.TopArmorId), eEquips.TopArmour  );
				un.setEquipInfo( createEquipInfo(un.user.BottomArmorId), eEquips.BottomArmour  );
				un.setEquipInfo( createEquipInfo(un.user.BackArmorId), eEquips.BackArmour  );

				list.Add( un );
			}

			// Sorts descending by the summed stats, then by Get, then by UserId. For example, a
			// unit totalling 300 ranks before one totalling 250.
			list.Sort((UnitInfo a, UnitInfo b) => 
				{
					int result		=	0;
					result = (b.GrossAtk + b.GrossHp + b.GrossDef).CompareTo(a.GrossAtk + a.GrossHp + a.GrossDef);
					if( result != 0 )	return	result;

					result = b.Get.CompareTo( a.Get );
					if( result != 0 )	return	result;

					result = b.UserId.CompareTo(a.UserId);
					return	result;
				});


			Model.User.CharacterForm[]	recommended	=	new Model.User.CharacterForm[ MAX_NUM ];

			List<long>		familieList	=	new List<long>();
			
			// The loop advances ri only when a candidate's family is new. After each pick, that
			// form's whole evolution line joins familieList, so later members of the same line are
			// skipped. From position min(list.Count, MaxPartyMemberCount) onward, an empty form is
			// stored instead.
			for( int ri = 0, rj = 0 ; ri < MAX_NUM && rj < list.Count; rj++ )
			{
				recommended[ ri ]	=	new Model.User.CharacterForm();

				if( !familieList.Contains( list[ rj ].MasterId ) )
				{
					recommended[ ri ]	=	(ri < Mathf.Min( list.Count, UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyMemberCount ))? list[ rj ].user : new Model.User.CharacterForm();

					Model.Master.ParsedCharacterForm mmcf = getParsedCharacterFormMaster( recommended[ ri ] );
					if( mmcf != null ) 	familieList.AddRange( makeEvolutionList( mmcf.Id ) );

					ri++;
				}
			}

			OrganizeManager.isDirtyList[OrganizeDataHolder.curParty] = true;

	        var party = getCurrentParty();
			// The second argument is the one-based party position. Unfilled recommendation entries
			// are null and become id 0.
			party.CharacterList[0] = createPartyCharacter(ThisPartyPlayer.UserCharacterFormId, 1);
			party.CharacterList[1] = createPartyCharacter((recommended[0] == null)? 0 : recommended[0].Id, 2);
			party.CharacterList[2] = createPartyCharacter((recommended[1] == null)? 0 : recommended[1].Id, 3);
			party.CharacterList[3] = createPartyCharacter((recommended[2] == null)? 0 : recommended[2].Id, 4);
			party.CharacterList[4] = createPartyCharacter((recommended[3] == null)? 0 : recommended[3].Id, 5);
			party.CharacterList[5] = createPartyCharacter((recommended[4] == null)? 0 : recommended[4].Id, 6);
			party.CharacterList[6] = createPartyCharacter((recommended[5] == null)? 0 : recommended[5].Id, 7);
			party.CharacterList[7] = createPartyCharacter((recommended[6] == null)? 0 : recommended[6].Id, 8);

			// bWaitResponse is already true from onRecommendTap, so a character response will
			// decrement this count. requestSelectParty(int) therefore does not call leave here.
			nWaitResponse++;

            yield return base.StartCoroutine(requestSelectParty(OrganizeDataHolder.curParty));
			
            while (nWaitResponse != 0)  yield return null;

			// All slots are destroyed and rebuilt so they show the new members. The coroutine
			// waits until destruction completes, then builds without scoping and scopes explicitly
			// before the completion message.
			foreach( Transform child in PartyGrid.gameObject.transform )
            {
                child.gameObject.SetActive(false);
                Destroy(child.gameObject);
            }
			
            while( PartyGrid.transform.childCount != 0 ) yield return null;

            bWaitResponse = false;
			
            yield return base.StartCoroutine(waitPartyChange( false ));
            yield return StartCoroutine( scopeCurrentParty() ) ;
            UIMessageBox.Instance.Ok(string.Empty, "Label_Org_OrgEnd", "Label_MessageBox_Ok", tutorialCheck, UIMessageBox.Selected.No );

		}

		void tutorialCheck(UIMessageBox.Selected sel)
		{
			if(onYesTutorial != null) onYesTutorial();
		}

		/// <summary>
		/// Saves every dirty party and then leaves. SelectParty is sent without waiting, one
		/// SelectPartyCharacter request per dirty party raises nWaitResponse, and the coroutine
		/// spins until all responses arrive. leave is skipped if requestSelectParty(int) has
		/// already called it.
		/// </summary>
		IEnumerator		requestSelectParty()
		{
			RequestOption[]	paramRequest	=	{ new RequestOption.EnableFilter() };
			RequestHelper.SelectParty( this, getCurrentParty().Id.ToString(), paramRequest );

			breq	=	false;
			bWaitResponse	=	true;

	        for(int i = 0; i < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount; i++)
            {
               if(OrganizeManager.isDirtyList[i])
               {
                   nWaitResponse++;
                   requestSelectPartyIndividually(i);
               }
            }
            while (nWaitResponse != 0) yield return null;
			if(!breq)	leave();
		}

		IEnumerator		requestSelectParty( int pnum )
		{
			// OnSelectParty and OnSelectPartyFailed clear this flag, so the wait below ends on
			// success or failure.
			OrganizeManager.isDirtySelectParty	=	true;

			RequestOption[]	paramRequest	=	{ new RequestOption.EnableFilter() };
			RequestHelper.SelectParty( this, getCurrentParty().Id.ToString(), paramRequest );

			while( OrganizeManager.isDirtySelectParty )	yield return null;

			// A negative pnum saves every dirty party one at a time, waiting for each flag to
			// clear before the next request. That keeps requestingNo pointing at the single
			// pending request.
			if( pnum < 0 )
			{
				for( int i = 0; i < UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyCount; i++ )
				{
					if( OrganizeManager.isDirtyList[i] )	requestSelectPartyIndividually( i );

					while( OrganizeManager.isDirtyList[i] )	yield return null;
				}
			}
			else
			{
				if( OrganizeManager.isDirtyList[pnum] )	requestSelectPartyIndividually( pnum );

				while( OrganizeManager.isDirtyList[pnum] )	yield return null;
			}

			// Leaves only when no caller is waiting on responses; SelectRecommend sets
			// bWaitResponse so it can stay on screen.
			if( !bWaitResponse )
			{
				breq	=	true;
				leave();
			}
		}

        /// <summary>
        /// Sends the members of one party. Positions 0 to 3 are always sent, and positions 4 to 7
        /// only when isReleased reports them open, otherwise null.
        /// </summary>
        void requestSelectPartyIndividually(int partynum)
        {
            requestingNo = partynum;

			RequestOption[]	paramRequest	=	{ new RequestOption.EnableFilter() };
			RequestHelper.SelectPartyCharacter( this,
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].Id.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[0].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[1].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[2].userCharacterFormId.ToString(),
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[3].userCharacterFormId.ToString(),
				isReleased(4) ? UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[4].userCharacterFormId.ToString() : null,
				isReleased(5) ? UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[5].userCharacterFormId.ToString() : null,
				isReleased(6) ? UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[6].userCharacterFormId.ToString() : null,
				isReleased(7) ? UniqueComponent<gv>.Instance.UserData.PartyList[partynum].CharacterList[7].userCharacterFormId.ToString() : null,
				"1",
				UniqueComponent<gv>.Instance.UserData.PartyList[partynum].DefensePartyFlg.ToString(),
				paramRequest );
		}

		/// <summary>
		/// Clears every occupied position of party n, then puts the player's own form back at
		/// position 0. The party is marked dirty so a later save sends it, and the grid is rebuilt
		/// and rescoped.
		/// </summary>
		IEnumerator		dissolutionParty( int n )
		{
			Model.User.CharacterForm	playercf	=	null;
			
			// Positions are one-based here, and setMemberToParty takes the zero-based index i - 1.
			for( int	i	=	1; i <= UniqueComponent<gv>.Instance.UserData.MaxValueList[0].MaxPartyMemberCount ; i++ )
			{
				long cfid	=	getPartyMemberIdAtPosition( n, i );

				Model.User.CharacterForm	cf	=	getCharacterForm( cfid );
				if( cf != null && isThisPartyPlayer( cf) )	playercf = cf;
				
				if( cfid > 0 )	setMemberToParty( n, null, i - 1 );
			}

			if( playercf != null )	setMemberToParty( n, playercf, 0 );
			
			OrganizeManager.isDirtyList[n] = true;

			foreach( Transform child in PartyGrid.gameObject.transform )
            {
                child.gameObject.SetActive(false);
                Destroy(child.gameObject);
            }
			
            while( PartyGrid.transform.childCount != 0 ) yield return null;
			
            bWaitResponse = false;
			
            yield return base.StartCoroutine(waitPartyChange( true ));
		}

		public	void	reactDissolutionParty( UIMessageBox.Selected	sel )
		{
			if (sel == UIMessageBox.Selected.Yes)
			{
				StartCoroutine( dissolutionParty( OrganizeDataHolder.curParty ) );
			}
		}
		
		/// <summary>
		/// Momentum scrolling calls repositionInfinitLoop so the ring wraps while it coasts;
		/// OnDisable removes the handler again.
		/// </summary>
		void OnEnable()
		{
			// regist event
			scView.onMomentumMove += onScrollViewMove;
		}
		
		void OnDisable()
		{
			// unregist event
			scView.onMomentumMove -= onScrollViewMove;
		}

		public void onScrollViewMove()
		{
			repositionInfinitLoop();
		}

		public	void	onDissolutionTap()
		{
			string	cap	=	Localization.Get( "Label_Org_WarnDissolution" );
			
			UIMessageBox.Instance.YesNo(string.Empty, cap, "Label_MessageBox_Yes", "Label_MessageBox_No", reactDissolutionParty, UIMessageBox.Selected.No );
		}

		[SerializeField] private PartyScrollViewButton[]	skillScrButton;
		[SerializeField] private UIActivitySkillWindow		activitySkillWindow;
		/// <summary>
		/// The selected assistant is cleared while the window opens and restored afterwards, so the
		/// window sees no assistant.
		/// </summary>
		public void OnClickActivitySkillButton()
		{
			Model.Assistant assistant = UniqueComponent<gv>.Instance.SelectAssistant;
			UniqueComponent<gv>.Instance.SelectAssistant = null;
			this.activitySkillWindow.Open( UniqueComponent<gv>.Instance.UserData.PartyList[OrganizeDataHolder.curParty].Id, UIActivitySkillWindow.DisplayType.Default );
			UniqueComponent<gv>.Instance.SelectAssistant = assistant;
		}
		
		public	void	onSkillDragStarted()
		{
			OrganizeManager.Log( "onSkillDragStarted" );
			ActivateSkillItem( false );
		}
		
		public	void	onSkillDragFinished()
		{
			OrganizeManager.Log( "onSkillDragFinished" );
		}


		/// <summary>
		/// Ignored right after a long tap. The last character of the tapped object's name is the
		/// member index, and indexes 4 and above count as supporters. For example, a name ending in
		/// 6 gives curMember 6 and bSupporter true.
		/// </summary>
		public override void onTap(GameObject go)
		{
			if( bLongTap )	return;

			OrganizeDataHolder.bSupporter = int.Parse( go.name.Substring( go.name.Length - 1, 1)) >= 4;
			Bellero.Yatagarasu.Navigator.Navigate("SelectUnit");
			bNavigating = true;

			// The current party is read from the centered slot's name before SelectUnit is
			// reached.
			OrganizeDataHolder.curParty = int.Parse( PartyGrid.GetComponent<UICenterOnChild>().centeredObject.name );
			OrganizeDataHolder.curMember	=	int.Parse( go.name.Substring( go.name.Length - 1, 1) );
		}
		
		public	void	onRecommendTap()
		{
			if(onRecommendTutorial != null) onRecommendTutorial();
			// Set before the dialog so responses during the recommendation are counted; choosing
			// No clears it again.
			bWaitResponse = true;
			UIMessageBox.Instance.YesNo(string.Empty, Localization.Get("Label_Org_AskAutoSoulCard"), "Label_MessageBox_Yes", "Label_MessageBox_No", onBeforeRecommend, UIMessageBox.Selected.No);
			// Looks up the dialog's Yes button by name right after the dialog opens.
			YesButton = GameObject.Find("YesButton");
		}

		public void onBeforeRecommend(UIMessageBox.Selected selected)
		{
			if(selected == UIMessageBox.Selected.Yes)
			{
				StartCoroutine(SelectRecommend());
			}
			else
			{
				bWaitResponse = false;
			}
		}

		public	void	onManualRecommendTap()
		{
		}

		public	void	onConfirmEquipmentTap()
		{
			checkPlayerPresence( "ConfirmEquipment" );
		}
		
		public	void	onBackFromDetailTap()
		{
			bLongTap = false;
		}

		/// <summary>
		/// Restarts the centered slot's animation unless navigation has started, then refreshes the
		/// skill grid for the new party.
		/// </summary>
		public	void	onCentered()
		{
			ActivateSlot	astg	=	center.centeredObject.GetComponent<ActivateSlot>();
			if( astg != null && !bNavigating ) astg.Restart();

			StartCoroutine( updatePartyInfo() );
		}
		
		public	void DisableSkillItem()	{ ActivateSkillItem( false );	}

		
		/// <summary>
		/// Toggles every BoxCollider2D under the skill items, so they cannot be tapped while the
		/// party ring is dragged.
		/// </summary>
		void	ActivateSkillItem( bool tf )
		{
			foreach( Transform t in gridSkill.transform )
			{
				foreach( BoxCollider2D c in t.GetComponentsInChildren<BoxCollider2D>() )	c.enabled = tf;
			}
		}
		
		public override void onLongTap(GameObject go)
		{
			if (OrganizeDataHolder.bInTutorial)	return;

			base.onLongTap(go);

			// clickFlag is never cleared in this class, so only the first long tap on a unit here
			// opens the unit detail.
			if(clickFlag) return;

			CharaBannerCtrl ctrl = go.GetComponent<CharaBannerCtrl>();
			UnitInfo ut = ctrl.unitInfo;
			// An empty slot has no user form, so a long tap on it does nothing and leaves
			// clickFlag unset.
			if (ut.user == null)	return;
			clickFlag = true;
			OrganizeDataHolder.unitInfo	=	ut;
			CharaBannerCtrl.strSelected = string.Empty;
			OrganizeDataHolder.bSoulCard = true;
			OrganizeManager.Log("PartyManager.onLongTap " + go.name);
			Bellero.Yatagarasu.Navigator.Navigate("UnitDetail");
		}

        #region REQUESTS

        /// <summary>
        /// Decrements only while a waiter is active. The dirty flag is cleared at requestingNo
        /// either way, which ends the waits in requestSelectParty(int).
        /// </summary>
        public void OnSelectPartyCharacter(SelectPartyCharacterResponse response)
        {
            if( bWaitResponse )
            {
                nWaitResponse--;
            }
            OrganizeManager.isDirtyList[requestingNo] = false;
        }

        /// <summary>
        /// Failure clears the flag and decrements too, so a failed save does not leave the waiting
        /// coroutines spinning.
        /// </summary>
        public void OnSelectPartyCharacterFailed(string errorCode, SelectPartyCharacterResponse response)
        {
            if( bWaitResponse )	nWaitResponse--;
            OrganizeManager.isDirtyList[requestingNo] = false;
        }

		/// <summary>
		/// Equipment responses count toward nWaitResponse only on success.
		/// </summary>
		public void OnSelectEquipment(SelectEquipmentResponse response)
		{
			if( bWaitResponse )	nWaitResponse--;
		}

		public void OnSelectEquipmentFailed(string errorCode, SelectEquipmentResponse response)
		{
		}

		/// <summary>
		/// Success or failure both release the wait loop at the top of requestSelectParty(int).
		/// </summary>
		public void OnSelectParty(SelectPartyResponse response)
		{
			OrganizeManager.isDirtySelectParty = false;
		}

		public void OnSelectPartyFailed(string errorCode, SelectPartyResponse response)
		{
			OrganizeManager.isDirtySelectParty = false;
		}

        #endregion
	}
}
