/*
 * Lists the player's units that are not in the current party as paged thumbnails, sorted and
 * filtered by the shared SortSettings. It also handles selling them, opening a unit's detail and
 * leaving the screen. Start wires the sort comparers, the sort-to-stat map and the global menu
 * buttons. Changes that need a rebuild set bChangeSortOrder, and SortOrderChange, which clears
 * that flag, destroys every thumbnail, rebuilds them in the hidden grid so the chosen comparer
 * orders them, moves them into 18-slot pages and refreshes their stat labels. Leaving through a
 * menu button first saves a changed party, and navigation waits for the save response.
 */
namespace Next
{
	using Network;
	using System.Collections.Generic;
	using Bellero.Yatagarasu;
	using UnityEngine;

	public class UIItemBoxUnitList
		: UIItemBoxListBase
		, CharacterSellListener.IEventListener
		, SelectPartyCharacterListener.IEventListener
	{
		/// <summary>
		/// Maps each sort choice to the stat each thumbnail shows, so sorting by Agl displays
		/// Speed; filled in Start and read by onDBMasterIsReady and SortOrderChange.
		/// </summary>
		Dictionary<UnitSelectManager.eSortOrderBy, OrganizeManager.eCharaStatus> Order2Param = new Dictionary<UnitSelectManager.eSortOrderBy, OrganizeManager.eCharaStatus>();
		
		/// <summary>
		/// Snapshot taken when the sort panel opens, restored by onCancelSortSettingsTap.
		/// </summary>
		UnitSelectManager.eFilterBy		filterBackup;
		UnitSelectManager.eSortOrderBy	sortOrderByBackup;
		
		public UILabel		lblSumOfCost;
		
		string fmtRibbonMain;
		string fmtRibbonSupport;
		
		/// <summary>
		/// Destination held while a party save is pending: null means the home button behaviour, an
		/// empty string means the previous screen, anything else is a scene name.
		/// </summary>
		string NextScene;
		
		void Start()
		{
			base.Start();
			
			// Comparers are indexed by the numeric value of the sort enum.
			sortFuncs = new System.Comparison<Transform>[(int)UnitSelectManager.eSortOrderBy.Agl + 1];
			
			// Every menu destination goes through checkPlayerPresence, so the party is checked and
			// saved before leaving.
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_MAIN_BUTTON,
				() => checkPlayerPresence(null)
				);
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_PLAYER_CUSTOMIZE,
				() => checkPlayerPresence("PlayerCustomize") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_PARTY_ORGANIZATION,
				() => checkPlayerPresence("PartyOrganization") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_CONFIRM_EQUIPMENT,
				() => checkPlayerPresence("ConfirmEquipment") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_ITEM_LIST,
				() => checkPlayerPresence("CommonItemList") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_UNIT_FUSION,
				() => checkPlayerPresence("UnitFusion") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_UNIT_EVOLUTION_FUSION,
				() => checkPlayerPresence("UnitEvolutionFusion") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_EQUIPMENT_FUSION,
				() => checkPlayerPresence("EquipmentFusion") );
			UniqueComponent<UIGlobalMenu>.Instance.setButtonBehavior(UIGlobalMenu.GlobalMenuButtonDetailIndex.DETAIL_BREAKLIMIT,
				() => checkPlayerPresence("UnitBreakLimitFusion") );
			
			HideGrid.onCustomSort = sortFuncs[(int)SortSettings.unitSortOrderBy];
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.ID       ] = OrderByID;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Get      ] = OrderByGet;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Rarity   ] = OrderByRarity;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Level    ] = OrderByLevel;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Atk      ] = OrderByAtk;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.PhysDef  ] = OrderByPhysDef;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.MgcDef   ] = OrderByMgcDef;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Agl      ] = OrderByAgl;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.HP       ] = OrderByHP;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.InEquipedOrCost     ] = OrderByCost;
			sortFuncs[(int)UnitSelectManager.eSortOrderBy.Favorites] = OrderByFavorites;
			
			HideGrid.onCustomSort = sortFuncs[(int)SortSettings.unitSortOrderBy];
			
			Order2Param.Add(UnitSelectManager.eSortOrderBy.ID,        OrganizeManager.eCharaStatus.ID       );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Get,       OrganizeManager.eCharaStatus.Get      );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Rarity,    OrganizeManager.eCharaStatus.Rarity   );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Level,     OrganizeManager.eCharaStatus.Level    );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Atk,       OrganizeManager.eCharaStatus.Atk      );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.PhysDef,   OrganizeManager.eCharaStatus.Def      );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.MgcDef,    OrganizeManager.eCharaStatus.Mdef     );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Agl,       OrganizeManager.eCharaStatus.Speed    );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.HP,        OrganizeManager.eCharaStatus.HP       );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.InEquipedOrCost,      OrganizeManager.eCharaStatus.Cost     );
			Order2Param.Add(UnitSelectManager.eSortOrderBy.Favorites, OrganizeManager.eCharaStatus.Favorites);
		}
		
		void Update()
		{
			base.Update();
			
			// No pages or no centered page yet means there is nothing to count.
			if(Grid.transform.childCount == 0 || center.centeredObject == null)
			{
				return;
			}
			
			// Page objects are named with their zero-based index, so a centered page named "0"
			// among three pages shows "1/3".
			int i = int.Parse(center.centeredObject.name) + 1;
			
			lblPages.text = (i).ToString() + "/" + Grid.transform.childCount.ToString();
		}
		
		// ソウルカード編成に飛ばされるやつ用
		public void OnSelectPartyCharacter(SelectPartyCharacterResponse response)
		{
			// Same routing as the non-dirty branch of checkPlayerPresence, run once the server has
			// accepted the party.
			if(NextScene == null)
			{
				UniqueComponent<UIGlobalMenu>.Instance.homeButtonBehavior();
			}
			else if(NextScene == string.Empty)
			{
				Navigator.GoToPrevious();
			}
			else
			{
				Navigator.Navigate(NextScene);
			}
		}
		
		public void OnSelectPartyCharacterFailed(string errorCode,SelectPartyCharacterResponse response)
		{
		}

		protected override void onDBMasterIsReady()
		{
			// Shows the stat for the current sort order, then requests a full rebuild.
			UpdateStatText(Order2Param[SortSettings.unitSortOrderBy]);
			bChangeSortOrder = true;
		}
		
		public void onChangeNextSortOrderTap()
		{
			// Steps to the next sort enum value and wraps to ID on reaching Max.
			SortSettings.unitSortOrderBy = (UnitSelectManager.eSortOrderBy)(SortSettings.unitSortOrderBy) + 1;
			
			if(SortSettings.unitSortOrderBy >= UnitSelectManager.eSortOrderBy.Max)
			{
				SortSettings.unitSortOrderBy = UnitSelectManager.eSortOrderBy.ID;
			}
			
			bChangeSortOrder = true;
		}
		
		public void OnOpenSortSettingsTap()
		{
			// Saving all three settings lets cancel undo edits made in the panel;
			// isAscendingBackup is held by the base class.
			filterBackup     = SortSettings.unitFilter;
			sortOrderByBackup= SortSettings.unitSortOrderBy;
			isAscendingBackup= SortSettings.isUnitAscending;
			
			SortSetting.SetActive(true);
			// The unit grid and its camera stay hidden while the panel is open.
			this.Grid.gameObject	.SetActive(false);
			this.globalCam.gameObject		.SetActive(false);
		}
		
		public void onCloseSortSettingsTap()
		{
			Debug.Log( SortSettings.unitSortOrderBy + " " + SortSettings.isUnitAscending);
			base.onCloseSortSettingsTap();
			
			bChangeSortOrder = true;
		}
		
		public void onCancelSortSettingsTap()
		{
			// Puts back the values captured in OnOpenSortSettingsTap before the base closes the
			// panel.
			SortSettings.unitFilter			= filterBackup;
			SortSettings.unitSortOrderBy	= sortOrderByBackup;
			SortSettings.isUnitAscending	= isAscendingBackup;
			
			base.onCancelSortSettingsTap();
		}

		public override void onLongTap(GameObject go)
		{
			// とりあえず元の情報で持っておきたい。
			base.onLongTap(go);
			
			// チャラの情報は別で持っていくっぽい。
			OrganizeDataHolder.unitInfo = go.GetComponent<UIITemBoxThumbnailItemCtrl>().unitInfo;
			
			// UnitDetail reads the unit from OrganizeDataHolder set just above.
			Navigator.Navigate("UnitDetail");
		}
		
		void requestSelectParty()
		{
			// The dirty flag is cleared before sending, so a later exit does not save again.
			OrganizeManager.isDirty = false;
			// Sends the party id, the player's own form id in the first slot and the form ids of
			// slots 1 to 7, so CharacterList needs at least eight entries.
			RequestHelper.SelectPartyCharacter(
				this,
				this.getCurrentParty().Id.ToString(),
				Player.UserCharacterFormId.ToString(),
				getCurrentParty().CharacterList[1].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[2].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[3].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[4].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[5].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[6].userCharacterFormId.ToString(),
				getCurrentParty().CharacterList[7].userCharacterFormId.ToString(),
				"1"
			);
		}
		
		/// <summary>
		/// The default empty string sends the user back to the previous screen.
		/// </summary>
		void checkPlayerPresence(string nextscene = "")
		{
			// Leaving is blocked while the current party lacks the player.
			if(!isExistPlayerInCurrentParty())
			{
				alertPlayerAbsent();
				return;
			}
			
			if(OrganizeManager.isDirty)
			{
				// Navigation is deferred to OnSelectPartyCharacter, which reads this field after
				// the save succeeds.
				this.NextScene = nextscene;
				requestSelectParty();
			}
			else if(nextscene == null)
			{
				UniqueComponent<UIGlobalMenu>.Instance.homeButtonBehavior();
			}
			else if(nextscene == string.Empty)
			{
				Navigator.GoToPrevious();
			}
			else
			{
				Navigator.Navigate(nextscene);
			}
		}
		
		public void alertPlayerAbsent()
		{
			UIMessageBox.Instance.Open(string.Empty, Localization.Get("Label_Org_Warning_NoPlayer"), UIMessageBox.Kind.Ok, null, UIMessageBox.Selected.No,
				"Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
		}

		/// <summary>
		/// Reports whether one filter flag matches a unit: the five weapon flags test job ids 1 to
		/// 5, the five element flags test attribute ids 1 to 5, and any other flag returns false.
		/// int.Parse throws if the master ids are not numeric.
		/// </summary>
		bool checkInfo(Model.User.CharacterForm ci,UnitSelectManager.eFilterBy f)
		{
			int  JobId		= int.Parse(this.getCharacterFormMaster(ci).JobId);
			int  AttributeId= int.Parse(this.getCharacterFormMaster(ci).AttributeId);
			bool bResult 	= false;
			
			switch(f)
			{
			case UnitSelectManager.eFilterBy.LargeSword:
				if(JobId == 1)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.TwinSword:
				if(JobId == 2)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Noroitsue:
				if(JobId == 3)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Bayonet:
				if(JobId == 4)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Scythe:
				if(JobId == 5)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Fire:
				if(AttributeId == 1)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Water:
				if(AttributeId == 2)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Tree:
				if(AttributeId == 3)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Light:
				if(AttributeId == 4)
				{
					bResult = true;
				}
				break;
			case UnitSelectManager.eFilterBy.Darkness:
				if(AttributeId == 5)
				{
					bResult = true;
				}
				break;
			}
			
			return bResult;
		}
		
		bool isnotFiltered(Model.User.CharacterForm ci)
		{
			bool[] bResult = new bool[2];
			
			// Visits every enum value and keeps only those set in unitFilter that the unit
			// matches.
			foreach(UnitSelectManager.eFilterBy f in System.Enum.GetValues(typeof(UnitSelectManager.eFilterBy)))
			{
				if( ((SortSettings.unitFilter & f) != 0) && (checkInfo(ci,f)) )
				{
					// eFilterByの先頭から32個毎に判定を分けて配列に入れている。 iは添え字の座標。
					int i = (int)f < 32? 0 : 1;
					
					// The test is on the enum value itself, so a flag worth 16 goes to slot 0 and
					// one worth 64 to slot 1.
					bResult[i] |= checkInfo(ci,f);
				}
			}
			
			// A unit passes only when it matched at least one selected flag in each slot.
			return (bResult[0] && bResult[1]);
		}
		
		void createItems()
		{
			// Items are first built in the hidden grid so its custom sort orders them before they
			// are split into pages.
			foreach(Model.User.CharacterForm ci in UniqueComponent<gv>.Instance.UserData.CharacterFormList)
			{
				//無いものだけ
				if(isnotFiltered(ci))
				{
					addItems(ci);
				}
			}
			
			// Applies onCustomSort to the hidden grid's children.
			HideGrid.Reposition();
			
			int pageIndex = 0;
			int itemCount = 0;
			childGrids = new List<Transform>();
			
			// Reuses a child named "1" if present; otherwise it creates a first page named "0".
			Transform tpage = this.Grid.transform.FindChild("1");
			if(tpage == null)
			{
				GameObject gpage = NGUITools.AddChild(this.Grid.gameObject,prefabPage);
				gpage.name = pageIndex.ToString();
				tpage = gpage.transform;
			}
			
			Transform tgrid = tpage.FindChild("Grid");
			childGrids.Add(tgrid);
			
			foreach(Transform t in HideGrid.GetChildList())
			{
				t.parent = tgrid;
				// The count rises after each move, so the 18th item makes itemCount 18, which
				// exceeds 17 and starts page "1".
				itemCount++;
				
				if(itemCount > 17)
				{
					pageIndex++;
					itemCount = 0;
					
					GameObject gnext = NGUITools.AddChild(this.Grid.gameObject,prefabPage);
					tgrid = gnext.transform.FindChild("Grid");
					childGrids.Add(tgrid);
					gnext.name = pageIndex.ToString();
				}
				
				childList.Add(t.gameObject);
			}
			
			Grid.Reposition();
		}
		
		void addItems(Model.User.CharacterForm ci)
		{
			// Units already in the current party are skipped.
			Model.User.Party.Character pc = getCurrentPartyPresence(ci.Id);
			if(pc != null)
			{
				return;
			}
			
			GameObject g1 = NGUITools.AddChild(this.HideGrid.gameObject,prefabItem);
			// After the add, the child count numbers the first item "1".
			g1.name = this.HideGrid.transform.childCount.ToString();
			
			// Lets a drag on a thumbnail scroll the paging scroll view.
			UIDragScrollView dsv = g1.AddComponent<UIDragScrollView>();
			dsv.scrollView = this.Grid.transform.parent.GetComponent<UIScrollView>();
			
			OrganizeManager.UnitInfo info = new OrganizeManager.UnitInfo(this.getCharacterFormMaster(ci),this.getCharacterMaster(ci),ci);
			info.setPartyChara(pc);

			UIITemBoxThumbnailItemCtrl itemCtrl = g1.GetComponent<UIITemBoxThumbnailItemCtrl>();
			itemCtrl.setInfo(info);
			itemCtrl.setManager(this);
			// New thumbnails start unselected.
			setSelectedBehaviour(g1,false);
		}

		public void OnClick_SellItems()
		{
			SellItems(false);
		}
		
		protected override void openSellConfirmNormal(string idList)
		{
			// Fills the confirmation text from the selected count and the gold and pieces the sale
			// yields, which are held by the base class.
			string message = Localization.Format(
				Label_Sell_Confirm_Price,
				new object[] { // ゴールド & ソウルピースは貰えたらで。
					this.count,
					"ソウルカード",
					this.gold	, Localization.Get("Label_MenuCommon_Gold"),
					"ソウルピース",
					this.piece
				});
			
			sellConfirm.UnitList = this.getSelectedUnitList();
			// Only confirming sends the sell request with the given id list.
			sellConfirm.initialize(
				false,
				Label_Sell_Confirm_Caption,
				message,
				true,
				() => RequestHelper.CharacterSell(this,idList)
				);
		}
		
		public void OnCharacterSell(CharacterSellResponse response)
		{
			// Before values are derived by subtracting the sale's yield from current totals, so
			// 1500 gold after a 300 gold sale shows 1200 → 1500.
			UIMessageBox.Instance.Open(
				Label_Sell_Confirm_Result,
				Localization.Format("{0}個のソウルカードを売却しました。\n\nゴールド\n{1} → {2}\n\nソウルピース\n{3} → {4}", new object[]
					{
						count,
						UniqueComponent<gv>.Instance.UserData.Gold - gold,
						UniqueComponent<gv>.Instance.UserData.Gold,
						UniqueComponent<gv>.Instance.UserData.CharacterFormPiece - piece,
						UniqueComponent<gv>.Instance.UserData.CharacterFormPiece
					}),
				UIMessageBox.Kind.Ok,
				(selected)=>
				{
					// Closing the result box rebuilds the list without the sold units.
					this.bChangeSortOrder = true;
				},
				UIMessageBox.Selected.No,
				"Label_MessageBox_Ok",
				"Label_MessageBox_Yes",
				"Label_MessageBox_No"
			);
		}
		
		public void OnCharacterSellFailed(string errorCode)
		{
		}

		/// <summary>
		/// Sets the stat label of every thumbnail in every page and skips thumbnails without unit
		/// info.
		/// </summary>
		void UpdateStatText(OrganizeManager.eCharaStatus es)
		{
			foreach(Transform t in childGrids)
			{
				UIITemBoxThumbnailItemCtrl[] items = t.GetComponentsInChildren<UIITemBoxThumbnailItemCtrl>();
				
				foreach(UIITemBoxThumbnailItemCtrl ictrl in items)
				{
					if(ictrl == null || ictrl.unitInfo == null)
						continue;
					
					ictrl.setText(ictrl.unitInfo.getStatus(es));
				}
			}
		}
		
		protected override System.Collections.IEnumerator SortOrderChange()
		{
			// Cleared first so the rebuild is not requested again while it runs.
			bChangeSortOrder = false;
			
			List<Transform> thidelist = HideGrid.GetChildList();
			// Both grids are emptied from the back so removing items does not shift the indices
			// still to visit.
			for(int i = thidelist.Count - 1;i >= 0 ;i--)
			{
				Destroy(thidelist[i].gameObject);
			}
			
			List<Transform> tlist = Grid.GetChildList();
			for(int i = tlist.Count - 1;i >= 0 ;i--)
			{
				Destroy(tlist[i].gameObject);
			}
			
			childGrids.Clear();
			
			// Unity's Destroy takes effect at the end of the frame, so waiting one frame keeps the
			// old items out of the rebuild.
			yield return null;
			
			// Picks the comparer for the current sort order before items are created and sorted.
			HideGrid.onCustomSort = sortFuncs[(int)SortSettings.unitSortOrderBy];
			createItems();
			
			yield return null;
			
			HideGrid.Reposition();
			
			Debug.Log(SortSettings.unitSortOrderBy + " " + SortSettings.isUnitAscending);
			
			yield return null;
			
			// A sort order missing from Order2Param only logs, and the labels keep their old stat.
			if(!Order2Param.ContainsKey(SortSettings.unitSortOrderBy))
			{
				Debug.Log("NO KEY " + SortSettings.unitSortOrderBy);
			}
			else
			{
				UpdateStatText(Order2Param[SortSettings.unitSortOrderBy]);
			}
			
			// Scrolls back to the start and recenters so the first page is shown.
			this.Grid.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0,0,false);
			
			this.Grid.gameObject.GetComponent<UICenterOnChild>().Recenter();
		}
		
		int OrderByID(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			// Order dominates because its difference is scaled by 1000, and only the second term
			// flips with the direction: equal Order and ids 10 and 25 give -15 ascending and 15
			// descending. Order always stays ascending.
			int sa = (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.MasterId - mb.unitInfo.MasterId) * (SortSettings.isUnitAscending ? +1 : -1);
			
			return sa;
		}
		
		int OrderByGet(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			// Same scheme as OrderByID but with Get as the tie-break within equal Order.
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Get 			- mb.unitInfo.Get			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByRarity(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			// Rarity breaks ties within equal Order; every comparer below follows this pattern
			// with its own stat.
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Rarity 		- mb.unitInfo.Rarity		) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByLevel(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Level 		- mb.unitInfo.Level			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByAtk(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Atk 			- mb.unitInfo.Atk			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByPhysDef(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Def 			- mb.unitInfo.Def			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByMgcDef(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Mdef 		- mb.unitInfo.Mdef			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByAgl(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Speed 		- mb.unitInfo.Speed			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByHP(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.HP 			- mb.unitInfo.HP			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByCost(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			// Cost is the stat behind the InEquipedOrCost sort entry.
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Cost 		- mb.unitInfo.Cost			) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		int OrderByFavorites(Transform a,Transform b)
		{
			UIITemBoxThumbnailItemCtrl ma = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
			UIITemBoxThumbnailItemCtrl mb = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
			
			return (ma.unitInfo.Order - mb.unitInfo.Order) * 1000 + (int)(ma.unitInfo.Favorites 	- mb.unitInfo.Favorites		) * (SortSettings.isUnitAscending ? +1 : -1);
		}
		
		enum localizetext
		{
			AscendTop,
			SortTop = 2,
			PlayerIsAbsent = 11,
		}
	}
}
