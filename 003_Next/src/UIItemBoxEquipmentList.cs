/*
 * Shows the player's unequipped equipment as pages of thumbnails that can be filtered, sorted,
 * opened for detail on long tap and sold. SortOrderChange is the rebuild path. It destroys the old
 * pages and installs the comparator chosen by SortSettings.equipSortOrderBy on HideGrid.
 * createItems then fills HideGrid with thumbnails that pass the filter flags and moves them onto
 * numbered pages, and each thumbnail gets the stat picked through Order2Param. The sort settings
 * panel backs up SortSettings when it opens and restores them on cancel. Equipment selection and
 * sale responses are reported in a message box, and dismissing the sale result raises
 * bChangeSortOrder.
 */
using UnityEngine;
using Bellero.Yatagarasu;
using System.Collections;
using System.Collections.Generic;
using System;
using Model;

namespace Next
{
    public class UIItemBoxEquipmentList : UIItemBoxListBase, Network.SelectEquipmentListener.IEventListener, Network.SellEquipmentListener.IEventListener
    {
        /// <summary>
        /// Copy of SortSettings.equipFilter taken when the settings panel opens.
        /// onCancelSortSettingsTap writes it back, together with the sort order and ascending
        /// backups.
        /// </summary>
        private EquipmentSelectManager.eFilterBy filterBackup;
        
        private bool readyFlag = false;
        
        private EquipmentSelectManager.eSortOrderBy sortOrderByBackup;
        
        /// <summary>
        /// Message box handler that returns to the previous scene. It is built once in Start and
        /// passed to the box opened by OnSelectEquipment.
        /// </summary>
        private UIMessageBox.ClickEventHandler clickevent;
        
        /// <summary>
        /// Maps each sort order to the equipment stat that UpdateStatText prints on the thumbnails.
        /// It is filled in Start; an order with no entry only logs in SortOrderChange and leaves
        /// the stat text unchanged.
        /// </summary>
        private Dictionary<EquipmentSelectManager.eSortOrderBy,OrganizeManager.eEquipStatus> Order2Param = new Dictionary<EquipmentSelectManager.eSortOrderBy, OrganizeManager.eEquipStatus>();

        /// <summary>
        /// Collects stat values in OnSelectEquipment. The text returned by getDifference decides
        /// whether a message box is shown or the scene is left at once.
        /// </summary>
        private DifferenceRec dRec = new DifferenceRec();
        
        public UIItemBoxEquipmentList()
        {
        }
        
        private void Start()
        {
            base.Start();
            // Indexed by the integer value of eSortOrderBy and sized so the Agl value fits. Slots
            // not assigned below stay null.
            sortFuncs = new Comparison<Transform>[(int)EquipmentSelectManager.eSortOrderBy.Agl + 1];

            UniqueComponent<UIGlobalMenu>.Instance.setHomeButton();
            UniqueComponent<UIGlobalMenu>.Instance.setBackButton();

            sortFuncs[6] = OrderByID;
            sortFuncs[1] = OrderByGet;
            sortFuncs[2] = OrderByRarity;
            sortFuncs[0] = OrderByLevel;
            sortFuncs[3] = OrderByAtk;
            sortFuncs[4] = OrderByPhysDef;
            sortFuncs[10] = OrderByMgcDef;
            sortFuncs[11] = OrderByAgl;
            sortFuncs[5] = OrderByHP;
            sortFuncs[7] = OrderByInEquiped;
            sortFuncs[8] = OrderByFavorites;

            // Installs the comparator for the saved sort order on HideGrid, which orders the
            // thumbnails before they are moved onto pages.
            HideGrid.onCustomSort = sortFuncs[(int)SortSettings.equipSortOrderBy];

            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.ID, OrganizeManager.eEquipStatus.ID);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Get, OrganizeManager.eEquipStatus.Get);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Rarity, OrganizeManager.eEquipStatus.Rarity);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Level, OrganizeManager.eEquipStatus.Level);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Atk, OrganizeManager.eEquipStatus.Atk);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.PhysDef, OrganizeManager.eEquipStatus.Def);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.MgcDef, OrganizeManager.eEquipStatus.Mdef);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Agl, OrganizeManager.eEquipStatus.Speed);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.HP, OrganizeManager.eEquipStatus.HP);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.InEquipedOrCost, OrganizeManager.eEquipStatus.InEquiped);
            Order2Param.Add(EquipmentSelectManager.eSortOrderBy.Favorites,OrganizeManager.eEquipStatus.Favorites);
            

            clickevent = new UIMessageBox.ClickEventHandler(GoToPrevious);
        }
        
        private void Update()
        {
            base.Update();
            // Shows the centred page's name over the page count, e.g. "2/3". createItems names
            // each page by its number. The label is skipped while there are no pages or nothing is
            // centred.
            if (Grid.transform.childCount != 0 && this.center.centeredObject != null)
            {
                this.lblPages.text = this.center.centeredObject.name + "/" + Grid.transform.childCount.ToString();
            }
        }
        
        /// <summary>
        /// Raises bChangeSortOrder, the flag that SortOrderChange clears when it starts.
        /// </summary>
        private void DelayDragAmount()
        {
            this.bChangeSortOrder = true;
        }
        
        public void OnSelectEquipment(Network.SelectEquipmentResponse response)
        {

            // Rebuilds unitInfo for the same user from current data, so the values recorded below
            // include the equipment now selected.
            OrganizeDataHolder.unitInfo = CreateUnitInfo(OrganizeDataHolder.unitInfo.UserId);
            dRec.AddAfter(getLocalizeText(EquipmentSelectManager.eSortOrderBy.Atk), OrganizeDataHolder.unitInfo.getParamWithEquipment(OrganizeManager.eCharaStatus.Atk));
            dRec.AddAfter(getLocalizeText(EquipmentSelectManager.eSortOrderBy.PhysDef), OrganizeDataHolder.unitInfo.getParamWithEquipment(OrganizeManager.eCharaStatus.Def));
            dRec.AddAfter(getLocalizeText(EquipmentSelectManager.eSortOrderBy.MgcDef), OrganizeDataHolder.unitInfo.getParamWithEquipment(OrganizeManager.eCharaStatus.Mdef));
            dRec.AddAfter(getLocalizeText(EquipmentSelectManager.eSortOrderBy.Agl), OrganizeDataHolder.unitInfo.getParamWithEquipment(OrganizeManager.eCharaStatus.Speed));
            dRec.AddAfter(getLocalizeText(EquipmentSelectManager.eSortOrderBy.HP), OrganizeDataHolder.unitInfo.getParamWithEquipment(OrganizeManager.eCharaStatus.HP));

            // An empty difference goes straight back to the previous scene. Otherwise the
            // difference text is shown, and its OK button goes back through clickevent.
            string outputResult = dRec.getDifference();

            if (outputResult == string.Empty)
            {
                Navigator.GoToPrevious((Navigator.SceneTransitionRejectedCallback)null);
            }
            else {
                UIMessageBox.Instance.Open(string.Empty, outputResult, UIMessageBox.Kind.Ok, this.clickevent, UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
            }
            
        }
        
        public void OnSelectEquipmentFailed(string errorCode, Network.SelectEquipmentResponse response)
        {
        }
        
        /// <summary>
        /// Raises bChangeSortOrder once the master data is ready.
        /// </summary>
        protected override void onDBMasterIsReady()
        {
            this.bChangeSortOrder = true;
        }
        
        public void onChangeNextSortOrderTap()
        {
            // Steps to the next sort order by enum value and wraps to ID once the integer value
            // reaches 9. For example, value 8 steps to 9, which wraps to ID.
            SortSettings.equipSortOrderBy = SortSettings.equipSortOrderBy + 1;
            if ((int)SortSettings.equipSortOrderBy >= 9)
            {
                SortSettings.equipSortOrderBy = EquipmentSelectManager.eSortOrderBy.ID;
            }
            this.bChangeSortOrder = true;
        }
        
        public void OnOpenSortSettingsTap()
        {
            // Backs up the three settings the panel can change, then hides the grid and the global
            // camera while the panel is shown.
            this.filterBackup = SortSettings.equipFilter;
            this.sortOrderByBackup = SortSettings.equipSortOrderBy;
            this.isAscendingBackup = SortSettings.isEquipAscending;
            this.SortSetting.SetActive(true);
            this.Grid.gameObject.SetActive(false);
            this.globalCam.gameObject.SetActive(false);
        }
        
        public void onCloseSortSettingsTap()
        {
            base.onCloseSortSettingsTap();
            // Rebuilds the pages with the settings chosen in the panel.
            StartCoroutine(this.SortOrderChange());
        }
        
        public override void onTap(GameObject go)
        {
            
        }
        
        public override void onLongTap(GameObject go)
        {
            base.onLongTap(go);
            // The detail scene reads the equipment from OrganizeDataHolder.equipInfo, so it is
            // stored before navigating.
            OrganizeDataHolder.equipInfo = go.GetComponent<UIITemBoxThumbnailItemCtrl>().equipInfo;
            Navigator.Navigate("EquipmentDetail", null);
        }
        
        public void onCancelSortSettingsTap()
        {
            // Restores the values backed up by OnOpenSortSettingsTap, discarding any changes made
            // in the panel.
            SortSettings.equipFilter = this.filterBackup;
            SortSettings.equipSortOrderBy = this.sortOrderByBackup;
            SortSettings.isEquipAscending = this.isAscendingBackup;
            base.onCancelSortSettingsTap();
        }
        
        private void GoToPrevious(UIMessageBox.Selected selected)
        {
            Navigator.GoToPrevious((Navigator.SceneTransitionRejectedCallback)null);
        }
        
        protected void UpdateStatText(OrganizeManager.eEquipStatus es)
        {
            // Walks every page grid built by createItems. Thumbnails that are null or have no
            // equipInfo are skipped; the others show the chosen stat.
            foreach (Transform transform in this.childGrids)
            {
                UIITemBoxThumbnailItemCtrl[] componentsInChildren = transform.GetComponentsInChildren<UIITemBoxThumbnailItemCtrl>();
                UIITemBoxThumbnailItemCtrl[] array = componentsInChildren;
                foreach (UIITemBoxThumbnailItemCtrl uIITemBoxThumbnailItemCtrl in array)
                {
                    if (!(uIITemBoxThumbnailItemCtrl == null) && uIITemBoxThumbnailItemCtrl.equipInfo != null)
                    {
                        uIITemBoxThumbnailItemCtrl.setText(uIITemBoxThumbnailItemCtrl.equipInfo.getStatus(es));
                    }
                }
            }
        }
        
        private bool isMatchGender(Model.Master.Equipment eq)
        {
            return true;
        }
        
        private bool checkInfo(Model.User.Equipment ei, EquipmentSelectManager.eFilterBy f)
        {
            // Weapon filters need Category "1" plus a matching WeaponType from "1" to "5". Armour
            // filters compare Category alone with "2" to "5". Element filters compare Attribute
            // with "1" to "5". Any other filter value leaves the result false.
            Model.Master.Equipment equipmentMaster = getEquipmentMaster(ei);
            bool result = false;
            EquipmentSelectManager.eFilterBy eFilterBy = f;
            switch (eFilterBy)
            {
                case EquipmentSelectManager.eFilterBy.LargeSword:
                    if (equipmentMaster.Category == 1.ToString() && equipmentMaster.WeaponType == "1")
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.TwinSword:
                    if (equipmentMaster.Category == 1.ToString() && equipmentMaster.WeaponType == "2")
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Noroitsue:
                    if (equipmentMaster.Category == 1.ToString() && equipmentMaster.WeaponType == "3")
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Bayonet:
                    if (equipmentMaster.Category == 1.ToString() && equipmentMaster.WeaponType == "4")
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Scythe:
                    if (equipmentMaster.Category == 1.ToString() && equipmentMaster.WeaponType == "5")
                    {
                        result = true;
                    }
                    break;

                case EquipmentSelectManager.eFilterBy.HeadArmour:
                    if (equipmentMaster.Category == 2.ToString() && isMatchGender(equipmentMaster))
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.UpperArmour:
                    if (equipmentMaster.Category == 3.ToString() && isMatchGender(equipmentMaster))
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.LowerArmour:
                    if (equipmentMaster.Category == 4.ToString() && isMatchGender(equipmentMaster))
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.BackArmour:
                    if (equipmentMaster.Category == 5.ToString() && isMatchGender(equipmentMaster))
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Fire:
                    if (equipmentMaster.Attribute == 1.ToString())
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Water:
                    if (equipmentMaster.Attribute == 2.ToString())
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Tree:
                    if (equipmentMaster.Attribute == 3.ToString())
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Light:
                    if (equipmentMaster.Attribute == 4.ToString())
                    {
                        result = true;
                    }
                    break;
                case EquipmentSelectManager.eFilterBy.Darkness:
                    if (equipmentMaster.Attribute == 5.ToString())
                    {
                        result = true;
                    }
                    break;
            }
            return result;
        }

        private bool isnotFiltered(Model.User.Equipment ei)
        {
            bool passes = false;
            Model.Master.Equipment equipmentMaster = getEquipmentMaster(ei);
            // Treats eFilterBy as bit flags: every value whose bits overlap
            // SortSettings.equipFilter is checked, and one match is enough. With no flag set the
            // item is hidden, and a value of zero never passes the mask test.
            Array values = Enum.GetValues(typeof(EquipmentSelectManager.eFilterBy));
            foreach (EquipmentSelectManager.eFilterBy eFilterBy in values)
            {
                if ((SortSettings.equipFilter & eFilterBy) != 0)
                {
                    passes |= this.checkInfo(ei, eFilterBy);
                }
            }
            return passes;
        }
        
        private void createItems()
        {
            // Each user equipment that passes the filter becomes a thumbnail in HideGrid, whose
            // onCustomSort holds the current comparator. The thumbnails are then read back from
            // HideGrid's child list and moved onto pages.
            foreach (Model.User.Equipment ei in UniqueComponent<gv>.Instance.UserData.EquipmentList)
            {
                if (isnotFiltered(ei))
                {
                    addItems(ei);
                }
            }
            HideGrid.Reposition();
            
            int pageNo = 1;
            int countOnPage = 0;
            // childGrids is rebuilt on each run and lists the Grid child of every page, for
            // UpdateStatText.
            childGrids = new List<Transform>();
            // Reuses a page named "1" if one still exists, otherwise creates it from prefabPage.
            // Later pages are always created new.
            Transform page = Grid.transform.FindChild("1");
            if (page == null)
            {
                GameObject pageObject = NGUITools.AddChild(Grid.gameObject, prefabPage);
                pageObject.name = pageNo.ToString();
                page = pageObject.transform;
            }
            Transform pageGrid = page.FindChild("Grid");
            childGrids.Add(pageGrid);
            // Once a page has received 18 items (the count exceeds 17), a new page is started.
            // With 20 items, items 1–18 go to page "1", then page "2" is created and takes items
            // 19 and 20.
            foreach (Transform item in HideGrid.GetChildList())
            {
                item.parent = pageGrid;
                countOnPage++;
                if (countOnPage > 17)
                {
                    pageNo++;
                    countOnPage = 0;
                    GameObject newPageObject = NGUITools.AddChild(Grid.gameObject, prefabPage);
                    pageGrid = newPageObject.transform.FindChild("Grid");
                    childGrids.Add(pageGrid);
                    newPageObject.name = pageNo.ToString();
                }
                this.childList.Add(item.gameObject);
            }
            this.Grid.Reposition();
        }
        private void addItems(Model.User.Equipment ei)
        {
            OrganizeManager.EquipInfo equipInfo = new OrganizeManager.EquipInfo(getEquipmentMaster(ei), ei);
            // Equipment whose IsEquiped is non-zero gets no thumbnail.
            if (equipInfo.IsEquiped != 0L)
            {
                return;
            }
            GameObject gameObject = NGUITools.AddChild(HideGrid.gameObject, prefabItem);
            // Named by its position in HideGrid after being added, so the first thumbnail is named
            // "1".
            gameObject.name = HideGrid.transform.childCount.ToString();
            gameObject.GetComponent<UIITemBoxThumbnailItemCtrl>().setInfo(equipInfo, OrganizeDataHolder.unitInfo);
            gameObject.GetComponent<UIITemBoxThumbnailItemCtrl>().setManager(this);
            // Lets drags that start on the thumbnail scroll the scroll view that holds Grid.
            gameObject.AddComponent<UIDragScrollView>().scrollView = Grid.transform.parent.GetComponent<UIScrollView>();
            setSelectedBehaviour(gameObject, true);
        }
        public void OnClick_SellItems()
        {
            SellItems(true);
        }
        
        protected override void openSellConfirmNormal(string idList)
        {
            // Fills the confirmation template in order: item count, category word, gold, gold
            // label, piece word and piece count.
            string text = Localization.Format(Label_Sell_Confirm_Price, new object[]
			{
				count,
				"装備",
				gold,
				Localization.Get("Label_MenuCommon_Gold"),
                "バトルピース",
				piece
			});
            sellConfirm.EquipmentList = getSelectedEquipmentList();
            // Only the confirm button sends the sale request, with the id list passed in.
            this.sellConfirm.initialize(true, Label_Sell_Confirm_Caption, text, true, new UISellConfirm.ClickEventHandler(() =>
            {
                Network.RequestHelper.SellEquipment((Network.SellEquipmentListener.IEventListener)this, idList, new Network.RequestOption[0]);
            }));
        }

        public void OnSellEquipment(Network.SellEquipmentResponse response)
        {
            // Each before value is derived by subtracting the sale's gold or piece from the
            // current total. For example, Gold 1500 with gold 500 shows 1000 → 1500.
            UIMessageBox.Instance.Open(Label_Sell_Confirm_Result, Localization.Format("{0}個の装備を売却しました。\nゴールド\n{1} → {2}\nバトルピース\n{3} → {4}", new object[]
			{
                count,
				UniqueComponent<gv>.Instance.UserData.Gold - gold,
				UniqueComponent<gv>.Instance.UserData.Gold,
                UniqueComponent<gv>.Instance.UserData.EquipmentPiece - piece,
                UniqueComponent<gv>.Instance.UserData.EquipmentPiece
            }), UIMessageBox.Kind.Ok, delegate(UIMessageBox.Selected selected)
            {
                // Closing the result box raises the rebuild flag so the sold items disappear from
                // the pages.
                this.bChangeSortOrder = true;
            }, UIMessageBox.Selected.No, "Label_MessageBox_Ok", "Label_MessageBox_Yes", "Label_MessageBox_No");
        }

        public void OnSellEquipmentFailed(string errorCode, Network.SellEquipmentResponse response)
        {
        }
        
        protected override IEnumerator SortOrderChange()
        {
            // Clears the flag first, so raising it again during the rebuild is not lost.
            this.bChangeSortOrder = false;
            List<Transform> tlist = Grid.GetChildList();
            // Destroys the old pages from last to first. Unity removes destroyed objects only at
            // the end of the frame, so the yield lets them go before createItems looks for page
            // "1".
            for (int i = tlist.Count - 1; i >= 0; i--)
            {
                UnityEngine.Object.Destroy(tlist[i].gameObject);
            }
            yield return null;
            HideGrid.onCustomSort = sortFuncs[(int)SortSettings.equipSortOrderBy];
            createItems();
            // Further frame waits come before HideGrid is repositioned and before the stat text is
            // written.
            yield return null;
            HideGrid.Reposition();
            yield return null;
            if (!Order2Param.ContainsKey(SortSettings.equipSortOrderBy))
            {
                Debug.Log("NO KEY " + SortSettings.equipSortOrderBy);
            }
            else
            {
                this.UpdateStatText(Order2Param[SortSettings.equipSortOrderBy]);
            }
            // Centres on a page and resets the scroll position to the start.
            Grid.gameObject.GetComponent<UICenterOnChild>().Recenter();
            Grid.transform.parent.GetComponent<UIScrollView>().SetDragAmount(0f, 0f, false);
        }
        
        private string getLocalizeText(EquipmentSelectManager.eSortOrderBy sob)
        {
            // Indexes 0 and 1 hold the ascending and descending labels.
            string[] localizeLabels = new string[]
            {
            "Label_Org_Ascend",
            "Label_Org_Descend",
            "Label_Org_Sort_Id",
            "Label_Org_Sort_Get",
            "Label_Org_Sort_Rare",
            "Label_Org_Sort_Level",
            "Label_Org_Sort_Atk",
            "Label_Org_Sort_Def",
            "Label_Org_Sort_Mdef",
            "Label_Org_Sort_Speed",
            "Label_Org_Sort_Hp",
            "Label_Org_Sort_InEquip",
            "Label_Org_Sort_Favor"
            };
            // The offset of 2 skips those two labels, so sort order value 0 maps to index 2,
            // "Label_Org_Sort_Id".
            return Localization.Get(localizeLabels[2 + (int)sob]);
        }
        
        /// <summary>
        /// Each OrderBy comparator subtracts the two thumbnails' values and flips the sign when
        /// descending. For example, levels 5 and 3 give 2 when ascending and -2 when descending.
        /// </summary>
        private int OrderByID(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.MasterId - itemB.equipInfo.MasterId) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByGet(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Get - itemB.equipInfo.Get) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByRarity(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Rarity - itemB.equipInfo.Rarity) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByLevel(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Level - itemB.equipInfo.Level) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByAtk(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Atk - itemB.equipInfo.Atk) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByPhysDef(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Def - itemB.equipInfo.Def) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByMgcDef(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Mdef - itemB.equipInfo.Mdef) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByAgl(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Speed - itemB.equipInfo.Speed) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByHP(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Hp - itemB.equipInfo.Hp) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByInEquiped(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            // Compares the IsEquiped values in the same way as the other comparators.
            return (int)(itemA.equipInfo.IsEquiped - itemB.equipInfo.IsEquiped) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
        
        private int OrderByFavorites(Transform a, Transform b)
        {
            UIITemBoxThumbnailItemCtrl itemA = a.GetComponent<UIITemBoxThumbnailItemCtrl>();
            UIITemBoxThumbnailItemCtrl itemB = b.GetComponent<UIITemBoxThumbnailItemCtrl>();
            return (int)(itemA.equipInfo.Favorites - itemB.equipInfo.Favorites) * ((!SortSettings.isEquipAscending) ? (-1) : 1);
        }
    }
    

}
