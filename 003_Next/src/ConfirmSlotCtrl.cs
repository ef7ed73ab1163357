/*
 * Shows one character slot with its icon, rarity, level, party role badge and equipment
 * thumbnails, and sends equip requests that either put on recommended gear or strip all gear.
 * setChara builds the unit record, prepareSlot draws it, and setEquipmentInfo fills each thumbnail
 * and stores the equipment back on the unit. Requests go through the network helper with this
 * object as the listener. The reply arrives in OnSelectEquipment, which rebuilds the unit,
 * refreshes the manager and redraws the slot. Initialize must run first, so the thumbnails know
 * their positions and the sort-order map read by UpdateStatText is filled.
 */
using UnityEngine;
using System.Collections.Generic;
using Network;
using Bellero.Yatagarasu;

namespace Next
{
	/// <summary>
	/// As a SelectEquipmentListener it receives the equip replies, and it uses the inherited
	/// unitInfo and PreviousOwnerUserIdList of OrganizeDataHolder to hand the chosen unit and the
	/// affected owners on before navigating or refreshing.
	/// </summary>
	public class ConfirmSlotCtrl : OrganizeDataHolder, SelectEquipmentListener.IEventListener
	{
		[SerializeField]
		private UITexture texChara;
		[SerializeField]
		private ParamInfoCtrl ParamCtrl;
		[SerializeField]
		private UISprite sprRare;
		[SerializeField]
		private UILabel lblName;
		[SerializeField]
		private UISprite[] sprEquipType;
		[SerializeField]
		private DrawGlyphLevel glpLevel;
		[SerializeField]
		private UISprite sprCharaBG;
		[SerializeField]
		private UISprite sprSpEffect;

		/// <summary>
		/// Filled by setChara with the unit's master id, user id and attack value.
		/// </summary>
		public string dbg;
		/// <summary>
		/// Equipment thumbnails indexed by the integer value of OrganizeManager.eEquips; Initialize
		/// tags each with its position and setEquipmentInfo fills it.
		/// </summary>
		public ThumbnailItemCtrl[] thmEquip;

		public OrganizeManager mgr;
		public OrganizeManager.UnitInfo unit;
		public UILabel lblMain;
		public UILabel lblSupport;

		/// <summary>
		/// True from the moment a strip-all request is sent until its reply or failure arrives; it
		/// blocks repeated strip taps and picks the sound and message in OnSelectEquipment.
		/// </summary>
		private bool bClothOut = false;

		/// <summary>
		/// Per-slot user equipment record, copied from each thumbnail after setEquipmentInfo fills
		/// it.
		/// </summary>
		private Model.User.Equipment[] equipment = new Model.User.Equipment[5];
		/// <summary>
		/// Original text of lblMain and lblSupport, captured on the first prepareSlot that has
		/// party data so later redraws can restore the wording.
		/// </summary>
		private string fmtMain = string.Empty;
		private string fmtSupport = string.Empty;

		/// <summary>
		/// Map a sort order to the character or equipment stat it displays; both stay empty until
		/// Initialize fills them.
		/// </summary>
		private Dictionary<OrgSelectManager.eSortOrderBy,OrganizeManager.eCharaStatus> Order2UnitParam = new Dictionary<OrgSelectManager.eSortOrderBy, OrganizeManager.eCharaStatus>();
		private Dictionary<OrgSelectManager.eSortOrderBy,OrganizeManager.eEquipStatus> Order2EquipParam = new Dictionary<OrgSelectManager.eSortOrderBy, OrganizeManager.eEquipStatus>();
		/// <summary>
		/// Equipment ids held before a recommended equip, snapshotted in weapon, head, top, bottom,
		/// back order and handed to the manager.
		/// </summary>
		private long[] oldEquip = new long[5];
		

		// SelectEquipmentListener.IEventListenerの実装
		public void OnSelectEquipment(SelectEquipmentResponse response)
		{	
			// The current unit's party slot data is set onto the freshly created info, so the
			// rebuilt unit keeps its party placement.
			Model.User.Party.Character pChara = unit.partyChara;
			unitInfo = mgr.CreateUnitInfo( unit.UserId );
			unitInfo.setPartyChara( pChara );

			// MEMO: 装備解除成功を取得する簡単な方法がない為、とりあえず装備変更処理時に更新処理を行う
			RealTimeDataControl.Instance.UpdateEquipment();

			// The equip sound plays only when this is not a strip-all reply; a strip-all reply
			// gets the unequip message instead of the equip-end message.
			if( !bClothOut ) Sound.PlaySE ("SE_UI_Equip");
			mgr.Refresh();

			setChara(unitInfo);
			prepareSlot( true );

			if(bClothOut) UIMessageBox.Instance.Ok(string.Empty, "Label_Org_Unequip", "Label_MessageBox_Ok");
			else UIMessageBox.Instance.Ok(string.Empty, "Label_Org_EquipEnd", "Label_MessageBox_Ok");

			// Clearing the flag here lets onClothoutTap send the next strip.
			bClothOut = false;
		}

		// SelectEquipmentListener.IEventListenerの実装
		public void OnSelectEquipmentFailed(string errorCode, SelectEquipmentResponse response)
		{
			bClothOut = false;
		}

		void OnEnable()
		{
			IT_Gesture.onLongTapE += onLongTapE;
		}

		void OnDisable()
		{
			IT_Gesture.onLongTapE -= onLongTapE;
		}

		public void onLongTapE( Tap tap )
		{
			// mgr is looked up lazily from the scene object named Manager; the handlers below cast
			// it to ConfirmManager, so it must be one.
			if( mgr == null ) mgr = GameObject.Find ("Manager").GetComponent<ConfirmManager>();
			((ConfirmManager)mgr).onSoulLongTap();
		}


		public void onSoulSelect()
		{
			((ConfirmManager)mgr).ConfirmSelectUnit = unit;
		}

		public void onSoulDeselect()
		{
			((ConfirmManager)mgr).ConfirmSelectUnit = null;
		}

		public void onSoulTap()
		{
			((ConfirmManager)mgr).StoreScrollPos();
			// Hands this slot's unit to the detail screen through the inherited unitInfo before
			// navigating.
			unitInfo = unit;
			Navigator.Navigate( "UnitDetail" );
		}

		public void onRecommendTap()
		{
			((ConfirmManager)mgr).StoreScrollPos();
			SelectEquipmentRecommendly();
		}
		
		public void onClothoutTap()
		{
			// 通信終了していない & 外した後の処理中
			// の時は選択を行わない.
			if( bClothOut == true ) return;

			// 別ウィンドウを開く場合があるためフラグをたてる.
			bClothOut = true;

			// 外す予定のキャラ自体のIDを指定する
			OrganizeDataHolder.PreviousOwnerUserIdList = new List<long>();
			// The list is replaced, not appended to, so only this unit is marked for refresh after
			// stripping.
			OrganizeDataHolder.PreviousOwnerUserIdList.Add( this.unit.UserId );

			((ConfirmManager)mgr).StoreScrollPos();
			// 装備を全部外す
			if (unit.isThisPartyPlayer()) {
				// Every equipment id is sent as "0", which clears all slots; the display pattern
				// comes from the first player entry for the player's own character, otherwise from
				// the unit itself.
				Network.RequestHelper.SelectEquipment(this, unit.user.Id.ToString(), "0", "0", "0", "0", "0", "0",
				                                      UniqueComponent<gv>.Instance.UserData.PlayerList[0].DisplayPattern,
				                                      new RequestOption.EnableFilter());
			} else {
				Network.RequestHelper.SelectEquipment(this, unit.user.Id.ToString(), "0", "0", "0", "0", "0", "0",
				                                      unit.user.DisplayPattern,
				                                      new RequestOption.EnableFilter());
			}
		}

		public void onDetailTap()
		{
			unitInfo = unit;
			bSoulCard = false;
			Navigator.Navigate( "CharaTop" );
		}

		public void onChangeEquipment( GameObject go )
		{
			unitInfo = unit;
		}

		void Awake()
		{
			// Buttons start disabled and only setChara enables them, so a slot without a character
			// cannot be tapped.
			setButtonEnable(false);
		}

		void setButtonEnable(bool tf)
		{
			UIButton[] btns = GetComponentsInChildren<UIButton>();
			foreach(UIButton btn in btns){
				btn.isEnabled = tf;
			}
		}


		public void Initialize(){


			int i = 0;
			// Thumbnails are tagged in the declaration order of eEquips, so thmEquip needs at
			// least as many entries as the enum has values or the indexing throws.
			foreach( OrganizeManager.eEquips val in System.Enum.GetValues( typeof(OrganizeManager.eEquips) ) ) {
				thmEquip[i].position = val;
				thmEquip[i].setManager( mgr );
				i ++;
			}


			//変えたパラメータがチャラ側にあるのかエクイップ側にあるのかをハッシュで管理
			Order2UnitParam = new Dictionary<OrgSelectManager.eSortOrderBy, OrganizeManager.eCharaStatus>();
			Order2EquipParam = new Dictionary<OrgSelectManager.eSortOrderBy, OrganizeManager.eEquipStatus>();


			// The ID and Get sort orders both display level; each map has seven keys, and any
			// other sort order makes the lookup in UpdateStatText throw.
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.ID, OrganizeManager.eCharaStatus.Level );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.Get, OrganizeManager.eCharaStatus.Level );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.Rarity, OrganizeManager.eCharaStatus.Rarity );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.Level, OrganizeManager.eCharaStatus.Level );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.Atk, OrganizeManager.eCharaStatus.Atk );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.PhysDef, OrganizeManager.eCharaStatus.Def );
			Order2UnitParam.Add( OrgSelectManager.eSortOrderBy.HP, OrganizeManager.eCharaStatus.HP );

			
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.ID, OrganizeManager.eEquipStatus.Level );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.Get, OrganizeManager.eEquipStatus.Level );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.Rarity, OrganizeManager.eEquipStatus.Rarity );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.Level, OrganizeManager.eEquipStatus.Level );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.Atk, OrganizeManager.eEquipStatus.Atk );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.PhysDef, OrganizeManager.eEquipStatus.Def );
			Order2EquipParam.Add( OrgSelectManager.eSortOrderBy.HP, OrganizeManager.eEquipStatus.HP );

		}

		/// <summary>
		///  キャラクターのアイコン再取得時に実施.
		/// </summary>
		private void EraseLoadingIcon () {
			// Passed to the player icon loader as its callback; it hides every direct child named
			// LoadingIcon once the icon is in.
			foreach (Transform child in texChara.transform) {
				if (child.gameObject.name == "LoadingIcon") {
					child.gameObject.SetActive (false);
				}
			}
		}

		public void setChara(Model.Master.ParsedCharacterForm mmcf, Model.Master.ParsedCharacter mmc, Model.Master.ParsedCharacterModel mmcm, Model.User.CharacterForm cf, Model.User.Party.Character pc)
		{
			// Builds a fresh unit from the master and user records, then replaces it with the
			// manager's result once equipment is attached.
			unit = new OrganizeManager.UnitInfo( mmcf, mmc, cf );
			unit.setPartyChara( pc );
			unit.setCharacterModelMaster( mmcm );
			unit = mgr.setEquipmentToUnit(unit);

			setButtonEnable(true);
			dbg = "M: " + unit.MasterId + " U: " + unit.UserId + " ATK: " + unit.Atk;
		}

		public void prepareSlot(bool tf){
			if(unit != null){
				// Texture and material are cleared first, so with tf false the icon stays empty
				// instead of showing the previous character.
				texChara.mainTexture = null;
				texChara.material = null;
				
				// Model master and party data are fetched only when the unit arrived without them.
				if( unit.masterModel == null ) unit.setCharacterModelMaster( mgr.getCharacterModelMaster( unit.master.CharacterModelId ) );
				if( unit.partyChara == null ) unit.setPartyChara( mgr.getCurrentOffencePartyPresence( unit.UserId ) );

				PlayerCharacterIconFrameEntry pccIconFrameEntry = texChara.gameObject.transform.GetComponentInChildren<PlayerCharacterIconFrameEntry>();
				if (pccIconFrameEntry != null) {
					// Any icon frame left by an earlier load is destroyed before a new icon is
					// requested.
					Destroy (pccIconFrameEntry.gameObject);
				}

				// tf decides whether the icon is reloaded; the player's own character goes through
				// the player icon loader, others load their upshot image by icon id.
				if(tf){
					
					if( unit.isThisPartyPlayer() ) 
					{
						//自キャラだったら
						PlayerCharacterIconLoader.LoadPlayerCharacterIcon (texChara, unit.masterForm, EraseLoadingIcon, PlayerCharacterIconLoader.IconUsingPlace.InEquipChange);
					}else{
						TextureLoader.LoadAsset(unit.masterFormParsed.IconImageId, texChara, TextureLoader.IllustCategory.CharaUpshot, null);
					}
				}

		
				ParamCtrl.setInfo(unit);
				sprRare.gameObject.SetActive(true);
				// D2 pads the rarity, so 3 becomes A_UI_Cmn_Rarity_03.
				sprRare.spriteName = "A_UI_Cmn_Rarity_" + unit.Rarity.ToString("D2");
				lblName.text = unit.Name;
				glpLevel.Value = unit.Level;

				// Rarity 1 to 6 maps to index 0 to 5, so rarity 3 gives
				// N_UI_Customize_Equip_Base_R; a rarity outside that range throws.
				string[] bgStr = new []{ "N", "N", "R", "R", "SR", "SR" };
				sprCharaBG.spriteName = "N_UI_Customize_Equip_Base_" + bgStr[unit.Rarity-1];
				lblMain.transform.parent.gameObject.SetActive(true);

				if(unit.partyChara != null){

					if(fmtMain == string.Empty){
						fmtMain = lblMain.text;
					}
					if(fmtSupport == string.Empty){
						fmtSupport = lblSupport.text;
					}

					// Positions up to 4 get the main-party badge and hide the support label;
					// higher positions get the support badge and hide the main label.
					if(unit.partyChara.position <= 4) {
						lblMain.transform.parent.GetComponent<UISprite>().spriteName = "A_UI_Cmn_Icon_Organize_01";
						// 文言書き換え
				    lblMain.text     = fmtMain;
				    lblSupport.enabled = false;
					}else{
						lblSupport.transform.parent.GetComponent<UISprite>().spriteName = "A_UI_Cmn_Icon_Organize_02";
						// 文言書き換え
				    lblSupport.text     = fmtSupport;
				    lblMain.enabled = false;
					}
				}else{
					// Without party data, a party number from 0 to 5 shows the third badge; any
					// other number hides both labels and their badge.
					int num = mgr.getPartyNum(unit.UserId);
					if( 0 <= num && num <= 5 ) {
						lblMain.transform.parent.GetComponent<UISprite>().spriteName = "A_UI_Cmn_Icon_Organize_03";
					}else{
						if (lblMain != null) {
							lblMain.enabled = false;
						}
						if (lblSupport != null) {
							lblSupport.enabled = false;
						}
						if (lblMain != null) {
							lblMain.transform.parent.gameObject.SetActive (false);
						}
					}
				}

				// Each slot is drawn from the unit's user equipment ids, where 0 means empty.
				setEquipmentInfo(OrganizeManager.eEquips.Weapon, unit.user.WeaponId);
				setEquipmentInfo( OrganizeManager.eEquips.HeadArmour, unit.user.HeadArmorId );
				setEquipmentInfo( OrganizeManager.eEquips.TopArmour, unit.user.TopArmorId );
				setEquipmentInfo( OrganizeManager.eEquips.BottomArmour, unit.user.BottomArmorId );
				setEquipmentInfo( OrganizeManager.eEquips.BackArmour, unit.user.BackArmorId );
				//装備ができた時点でステータステキストがかかる
				UpdateStatText();


				// The effect badge shows when the special effect id is non-zero or, failing that,
				// when the hearty ability id is non-zero.
				if(mgr.getInSpecialEffectID(unit) != 0){
					sprSpEffect.gameObject.SetActive (true);
				} else {
					sprSpEffect.gameObject.SetActive(false);
					if(mgr.getSpHeartyAbilityId(unit) != 0) {
						sprSpEffect.gameObject.SetActive (true);
					}
				}


			}
		}

		/// <summary>
		/// Unpacks an existing UnitInfo into the five-argument setChara.
		/// </summary>
		public void setChara(OrganizeManager.UnitInfo un)
		{
			setChara( un.masterFormParsed , un.master, un.masterModel, un.user, un.partyChara );
		}

		private void setEquipmentInfo(OrganizeManager.eEquips eq, long id)
		{
			// A non-zero id hides the slot's type placeholder; an empty slot shows it, and for the
			// weapon slot the placeholder follows the unit's weapon type, so type 2 gives
			// A_UI_Cmn_Icon_WeaponFrame_02.
			if(id != 0){
				sprEquipType[(int)eq].gameObject.SetActive(false);
			} else {
				sprEquipType[(int)eq].gameObject.SetActive(true);
				// 武器の場合、武器種別アイコンの切り替え
				if(eq == OrganizeManager.eEquips.Weapon)
				{
					// MEMO: 0指定で決まった場合の際、切り替えないと
					// 武器無しが選ばれてしまう為
					// 同時に更新してます。
					sprEquipType[(int)eq].spriteName =
					"A_UI_Cmn_Icon_WeaponFrame_" + ( unit.WeaponType ).ToString("D2");
				}
			}

			// Removes the thumbnail's loading indicator once real data is set.
			Transform loading = thmEquip[(int)eq].transform.FindChild("LoadingIcon");
			if(loading != null){
				Destroy( loading.gameObject );
			}

			OrganizeManager.EquipInfo ei = mgr.createEquipInfo(id);
			thmEquip[(int)eq].setInfo(ei, unit);
			
			equipment[(int)eq] = thmEquip[(int)eq].equipInfo.user;
			
			unit.setEquipInfo( ei, eq );
		}

		// 更新, 装備変更処理、装備解除処理の際に更新を行う.
		// 解除の際に呼ばれているのは解除順の際、サムネイル群が
		// 変化(weapon->headなど送られて来る為)
		// 同じLvの物でも、消費後のExp更新された際、再取得され
		// 値が変わってしまう為.
		public void UpdateStatText() {				
			foreach ( ThumbnailItemCtrl item in thmEquip )
			{
				// Empty slots, with no info or user id 0, keep their text; filled ones show the
				// stat for the current confirm sort order, which must be a key of
				// Order2EquipParam.
				if (item.equipInfo != null && item.equipInfo.UserId != 0) {
					
					item.setText (item.equipInfo.getStatus (Order2EquipParam [SortSettings.confirmSortOrderBy]));
				}
			}
		}
		
		private void RequestChangeEquipment( string[] eq )
		{
		   //装備を付ける
		    if (unit.isThisPartyPlayer()) {
				//編成中キャラが自分だったら
		        Network.RequestHelper.SelectEquipment(this, unit.user.Id.ToString(), eq[ 0 ], eq[ 2 ], eq[ 3 ], eq[ 1 ], eq[ 4 ], "0",
		                                              UniqueComponent<gv>.Instance.UserData.PlayerList[0].DisplayPattern,
		                                              new RequestOption.EnableFilter());
		    } else {
				//編成中キャラがホルスキャラだったら
		        Network.RequestHelper.SelectEquipment(this, unit.user.Id.ToString(), eq[ 0 ], eq[ 2 ], eq[ 3 ], eq[ 1 ], eq[ 4 ], "0", 
		                                              unit.user.DisplayPattern,
		                                              new RequestOption.EnableFilter());
		    }

			// The refresh list is built right after sending, from the same ids.
			makeRefreshList (eq);
		}

		public void SelectEquipmentRecommendly() {
			
			// Snapshots the current equipment before the recommendation replaces it.
			oldEquip[ 0 ] = unit.getEquipmentId(OrganizeManager.eEquips.Weapon);
			oldEquip[ 1 ] = unit.getEquipmentId(OrganizeManager.eEquips.HeadArmour);
			oldEquip[ 2 ] = unit.getEquipmentId(OrganizeManager.eEquips.TopArmour) ;
			oldEquip[ 3 ] = unit.getEquipmentId(OrganizeManager.eEquips.BottomArmour) ;
			oldEquip[ 4 ] = unit.getEquipmentId(OrganizeManager.eEquips.BackArmour) ;

			string[] eqc = new string[]{};


			// Weapon type 1, 2 or 3 selects the job type for the recommendation, and any other
			// type leaves eqc empty; the manager then gets the old and new ids, with
			// RequestChangeEquipment as the callback that sends the request.
			switch( unit.masterFormParsed.WeaponType ) {
			case 1:
				eqc = mgr.selectRecommendly( OrganizeManager.eJobType.LargeSword, unit );
				break;
			case 2:
				eqc = mgr.selectRecommendly( OrganizeManager.eJobType.TwinSword, unit );
				break;
			case 3:
				eqc = mgr.selectRecommendly( OrganizeManager.eJobType.Noroitsue, unit );
				break;
			}

			((ConfirmManager)mgr).onRecommend( unit, oldEquip, eqc, RequestChangeEquipment );

		}

		private void makeRefreshList( string[] eq ) {
			
			// 編成済みキャラ自体のIDを指定
			OrganizeDataHolder.PreviousOwnerUserIdList = new List<System.Int64>();
			OrganizeDataHolder.PreviousOwnerUserIdList.Add( this.unit.UserId );

			// 先程みにいった対象のキャラのIDを指定
			foreach( string item in eq )
			{
				// Each id goes through int.Parse, so every entry must be numeric; an owner id of 0
				// means nobody holds the item, and it is skipped.
				long recommendlyUnitUserId = mgr.SearchEquipmentOwner( int.Parse( item ) );
				if( recommendlyUnitUserId != 0 )
				{
					OrganizeDataHolder.PreviousOwnerUserIdList.Add( recommendlyUnitUserId );
				}
			}
		}

	}
}
