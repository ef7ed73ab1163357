/*
 * Builds and refreshes a scrolling grid of unit icons from a list of UnitData, using CustomizeSort
 * to filter and order it. The public entry points only raise flags. Update polls updateFlag each
 * frame and starts a coroutine that takes one of three paths: clear selection marks, show or hide
 * the existing icons through the filter and re-sort them inside the grid, or destroy every icon
 * and instantiate a fresh sorted set. The static UnitFusionBase.isFromUnitDetail makes a rebuild
 * call the sort window drawer's setInitSort before building and its setBeforeSort after, and is
 * then cleared.
 */
using static Model.User;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Next
{
    public class CustomizeList : MonoBehaviour
    {
        [SerializeField]
        private UIGrid gridParts = null;
        [SerializeField]
        private GameObject unitObjectParts = null;
        [SerializeField]
        private UIGrid viewGrid = null;
        [SerializeField]
        private UIScrollView scrollView = null;
        [SerializeField]
        private CustomizeSort customizeSort = null;

        /// <summary>
        /// When true, a rebuild puts units whose AddData holds a party number ahead of the rest
        /// (see CustomizeSort.sort).
        /// </summary>
        [SerializeField]
        private bool partyPriorityFlag = false;
        [SerializeField]
        private CustomizeSortWindowDrawer customizeSortWindowDrawer = null;
        [SerializeField]
        private GameObject SortWindow = null;

        public enum CustomizeType
        {
            Strength,
            Evolution,
            LimitBreak,
            Enhance
        }

        [SerializeField]
        private CustomizeType customizeType;
        /// <summary>
        /// Maps a user character form id to its party and slot position; Set builds it and isParty
        /// reads it, so it stays null until Set has run.
        /// </summary>
        private Dictionary<long, UnitFusion.PartyNumberInfo> partyInfoList;

        /// <summary>
        /// Zero-pads each icon's index to four digits, e.g. index 7 becomes "0007".
        /// </summary>
        private readonly string objectNameFormat = "{0:D4}";
        private Dictionary<int, List<UnitData>> pageData;
        /// <summary>
        /// Work request for Update; set by the public entry points and cleared by createPageData
        /// once a coroutine is started.
        /// </summary>
        private bool updateFlag = false;
        /// <summary>
        /// Chooses whether a refresh only filters the existing icons (true) or rebuilds them
        /// (false); Set clears it, while ReSortFilterList and setBeforeSort set it.
        /// </summary>
        private bool sortFilterFlag = false;
        /// <summary>
        /// One-shot request that createPage handles before any sort or filter work.
        /// </summary>
        private bool cancelMaterialSelect = false;

        List<UnitData> unitList = null; 
        /// <summary>
        /// Set points this at the source list; each rebuild overwrites it with the sorted and
        /// filtered list.
        /// </summary>
        List<UnitData> unitListAll = null;
	
        void Awake()
        {
        }

        void OnEnable()
        {
            ResetList();
        }

        void Update()
        {
            // If unitList is null or empty, createPageData returns without clearing the flag, so
            // this check repeats every frame until Set supplies units.
            if(updateFlag)
            {
                createPageData();
            }
        }

        /// <summary>
        /// Clearing sortFilterFlag forces the next refresh to be a full rebuild; the party map is
        /// rebuilt from the user's current parties on every call.
        /// </summary>
        public void Set(List<UnitData> unitList)
        {
            this.unitList = unitList;
            unitListAll = unitList;
            sortFilterFlag = false;
            partyInfoList = createPartyInfo(gv.Instance.UserData.PartyList);
            updateFlag = true;
            return;
        }

        /// <summary>
        /// clearList reaches yield break without yielding anything first, so StartCoroutine runs it
        /// to the end right here: the grid is repositioned and updateFlag is true again. Whether
        /// the next refresh rebuilds or only filters still depends on sortFilterFlag, which this
        /// leaves unchanged.
        /// </summary>
        public void ResetList()
        {
            updateFlag = false;
            StartCoroutine(clearList());
            return;
        }

        public void ReSortFilterList()
        {
            updateFlag = true;
            sortFilterFlag = true;
            return;
        }

        IEnumerator clearList()
        {
            viewGrid.Reposition();
            updateFlag = true;
            yield break;
        }

        void createPageData()
        {
            if(null == unitList || 0 == unitList.Count)
            {
                return;
            }
            // Cleared before the coroutine starts so Update does not launch a second one on the
            // next frame.
            updateFlag = false;
            StartCoroutine(createPage());
        }

        public void CancelMaterialSelect()
        {
            updateFlag = true;
            cancelMaterialSelect = true;
        }

        /// <summary>
        /// A cancel request wins and leaves sortFilterFlag as it is. Otherwise the drawer's
        /// SaveBeforeInfo runs unless isFromUnitDetail is set, and only then is the filter-only
        /// path or the full rebuild chosen.
        /// </summary>
        IEnumerator createPage()
        {
            if (cancelMaterialSelect)
            {
                cancelMaterialSelect = false;
                setCancelMaterialSelectedUnitObject(viewGrid, unitList);
                viewGrid.Reposition();
                scrollView.ResetPosition();
                yield break;
            }

            if (!UnitFusionBase.isFromUnitDetail)
            {
                customizeSortWindowDrawer.SaveBeforeInfo();
            }

            if (sortFilterFlag )
            {
                setSortFilterUnitObject(viewGrid, customizeSort.Filter(unitList));
                yield break;
            }

            StartCoroutine(initCreatePageDrower());
        }

        IEnumerator initCreatePageDrower()
        {
            foreach (Transform trans in viewGrid.gameObject.transform)
            {
                Destroy(trans.gameObject);
            }
            // Destroy takes effect at the end of the frame, so this waits frame by frame until the
            // grid has no children; without it the old and new icons would be laid out together.
            while(viewGrid.gameObject.transform.childCount > 0)
            {
                yield return null;
            }

            viewGrid.Reposition();
            if(null != pageData)
            {
                pageData.Clear();
            }

            pageData = new Dictionary<int, List<UnitData>>();
            if(null != customizeSort)
            {
                
                if ( UnitFusionBase.isFromUnitDetail && customizeSortWindowDrawer != null)
                {
                    customizeSortWindowDrawer.setInitSort();
                }
                // SortAndFilter orders only by level and book number; the chosen sort type is
                // applied afterwards through the grid comparators in setSortFilterUnitObject.
                createPageUnitObject(viewGrid, customizeSort.SortAndFilter(unitList, partyPriorityFlag));
            } else {
                
                if (UnitFusionBase.isFromUnitDetail && customizeSortWindowDrawer != null)
                {
                    customizeSortWindowDrawer.setInitSort();
                }
                createPageUnitObject(viewGrid, this.unitList);
            }

            if ( UnitFusionBase.isFromUnitDetail )
            {
                setBeforeSort();
            }
            
            yield break;
        }

        /// <summary>
        /// Filters the icons just built in place, then clears isFromUnitDetail and sets
        /// sortFilterFlag, so later refreshes take the filter-only path instead of rebuilding.
        /// Unlike the rebuild path, this needs customizeSort to be non-null.
        /// </summary>
        private void setBeforeSort()
        {
            if (customizeSortWindowDrawer != null)
            {
                customizeSortWindowDrawer.setBeforeSort();
            }
            setSortFilterUnitObject(viewGrid, customizeSort.Filter(unitList));
            UnitFusionBase.isFromUnitDetail = false;
            sortFilterFlag = true;
        }

        /// <summary>
        /// Creates and destroys no icons: each existing icon is matched by unit Id against the
        /// filtered list, shown with refreshed data if found and hidden if not. Ordering is left to
        /// the grid, which receives the comparator for the current sort type; types without their
        /// own comparator, such as MagicDef or Job, fall back to level order.
        /// </summary>
        void setSortFilterUnitObject(UIGrid pageGrid, List<UnitData> unitList)
        {

            pageGrid.hideInactive = false;
            foreach (Transform gridChild in pageGrid.transform)
            {
                CustomizeIconDrawer customizeIconDrawer = gridChild.gameObject.GetComponent<CustomizeIconDrawer>();
                var item = unitList.Where(elem => elem.Id == customizeIconDrawer.GetData().Id).FirstOrDefault();
                gridChild.gameObject.SetActive(item != null);

                if(item != null)
                {
                    customizeIconDrawer.SetData(item, customizeType, customizeSort.SortTypeValue);
                }
            }
            // With hideInactive back on, the icons hidden above take no slot when the grid
            // repositions.
            pageGrid.hideInactive = true;

            switch (customizeSort.SortTypeValue)
            {
                case CustomizeSort.SortType.ID:
                    pageGrid.onCustomSort = customizeSort.customBookNoSort;
                    break;
                case CustomizeSort.SortType.InsertDate:
                    // The insert date comparator reads parseInsertDate, so it is parsed from
                    // strInsertDate for each filtered unit before that comparator is installed.
                    unitList.ForEach((unit) =>
                    {
                        unit.setParseInsertDate(unit.strInsertDate);
                    });
                    pageGrid.onCustomSort = customizeSort.customInsertDateSort;
                    break;
                case CustomizeSort.SortType.Rarity:
                    pageGrid.onCustomSort = customizeSort.customRaritySort;
                    break;
                case CustomizeSort.SortType.Level:
                    pageGrid.onCustomSort = customizeSort.customLevelSort;
                    break;
                case CustomizeSort.SortType.Atk:
                    pageGrid.onCustomSort = customizeSort.customAtkSort;
                    break;
                case CustomizeSort.SortType.Def:
                    pageGrid.onCustomSort = customizeSort.customDefSort;
                    break;
                case CustomizeSort.SortType.Hp:
                    pageGrid.onCustomSort = customizeSort.customHpSort;
                    break;
                default:
                    pageGrid.onCustomSort = customizeSort.customLevelSort;
                    break;
            }

            pageGrid.sorting = UIGrid.Sorting.Custom;
            viewGrid.Reposition();
            scrollView.ResetPosition();
            pageGrid.Reposition();
        }

        /// <summary>
        /// Instantiates one icon per unit in list order, parents it to the grid and links it to the
        /// scroll view for dragging. Each icon receives the current sort type, or Level when there
        /// is no CustomizeSort.
        /// </summary>
        void createPageUnitObject(UIGrid pageGrid, List<UnitData> unitList)
        {
            this.unitListAll = unitList;
            for (int i = 0; i < unitList.Count; ++i)
            {
                GameObject unitObject = Instantiate( unitObjectParts );
                unitObject.SetActive(true);
                unitObject.name = string.Format(objectNameFormat, i);

                TownUtility.ChangeParent(unitObject.transform, pageGrid.gameObject.transform);
                UIDragScrollView dragScrollView = unitObject.GetComponent<UIDragScrollView>();
                dragScrollView.scrollView = scrollView;

                // The template needs a UIDragScrollView and an ICustomizeData component; a missing
                // one makes its lookup null and the next use throw.
                ICustomizeData customizeData = unitObject.GetComponent(typeof(ICustomizeData)) as ICustomizeData;
                if(null != customizeSort)
                {
                    customizeData.SetData(unitList[i], customizeType, customizeSort.SortTypeValue);
                } else {
                    customizeData.SetData(unitList[i], customizeType, CustomizeSort.SortType.Level);
                }
            }

            pageGrid.Reposition();
            scrollView.ResetPosition();
        }

        /// <summary>
        /// Empty slots (id 0) are skipped, and a character found in several parties keeps only its
        /// first position: id 500 in party 0 slot 2 and in party 1 slot 0 is stored as (0, 2).
        /// </summary>
        private Dictionary<long, UnitFusion.PartyNumberInfo> createPartyInfo(List<Party> partyList)
        {
             var partyInfoDic = new Dictionary<long, UnitFusion.PartyNumberInfo>();

            for (var i = 0; i < partyList.Count; ++i)
            {
                var party = partyList[i];
                for (var j = 0; j < party.CharacterList.Count; ++j)
                {
                    var pNumber = new UnitFusion.PartyNumberInfo(i, j);
                    if (party.CharacterList[j].userCharacterFormId != 0 &&
                        !partyInfoDic.ContainsKey(party.CharacterList[j].userCharacterFormId))
                    {
                        partyInfoDic.Add(party.CharacterList[j].userCharacterFormId, pNumber);
                    }
                }
            }

            return partyInfoDic;
        }

        protected bool isParty(long id)
        {
            return partyInfoList.ContainsKey(id);
        }

        /// <summary>
        /// Writes party number and slot index into the AddData of each party member. Dictionary.Add
        /// throws when a key already exists, so a unit may pass through here only once, and
        /// partyInfoList must already exist from Set.
        /// </summary>
        protected List<UnitData> setPartyInfo(List<UnitData> list)
        {
            foreach (var unit in list)
            {
                
                if (isParty(unit.Id))
                {
                    unit.AddData.Add(UnitFusionBase.PartyNumberKey, (long)partyInfoList[unit.Id].partyNumber);
                    unit.AddData.Add(UnitFusionBase.PartyIndexNumberKey, (long)partyInfoList[unit.Id].partyIndexNumber);

                }  
            }
            return list;
        }

        /// <summary>
        /// Clears the "Selected" entry only on icons whose unit is in the list; when Remove finds
        /// no such key, the icon is not redrawn.
        /// </summary>
        private void setCancelMaterialSelectedUnitObject(UIGrid pageGrid, List<UnitData> unitList)
        {

            pageGrid.hideInactive = false;
            foreach (Transform gridChild in pageGrid.transform)
            {
                CustomizeIconDrawer customizeIconDrawer = gridChild.gameObject.GetComponent<CustomizeIconDrawer>();
                var item = unitList.Where(elem => elem.Id == customizeIconDrawer.GetData().Id).FirstOrDefault();

                if (item != null)
                {
                    if (item.AddData.Remove("Selected"))
                    {
                        customizeIconDrawer.SetSelectedMark(item);
                    }
                }
            }
            pageGrid.hideInactive = true;
        }
    }   // end class CustomizeList
}   // end namespace Next
