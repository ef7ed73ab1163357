/*
 * Shows the localized name of the current sort type on a label and, each frame, passes
 * CustomizeSort's change flags on to CustomizeList as a reset or a re-filter.
 */
using UnityEngine;
using System.Linq;


namespace Next
{
	public class CustomizeSortDrawer : MonoBehaviour
	{
        [SerializeField]
		private CustomizeSort customizeSort;
		[SerializeField]
		private CustomizeList customizeList;
        [System.Serializable]
        public class SortTypeDrawInfo
        {
            public CustomizeSort.SortType SortType;
            public string LocalizeKey;
        }
        [SerializeField]
        private SortTypeDrawInfo[] sortTypeDrawInfo;

        [SerializeField]
		private UILabel label;

        void Awake()
        {
        }

        void Start()
		{
			TextDraw();
		}

		void Update()
		{
			// Each flag clears when read, so the order matters: FilterFlag is read only after a
			// change, and CustomizeFlag only when FilterFlag was false. A filter change re-filters
			// the list, a true CustomizeFlag only redraws the label, and any other change resets
			// the list.
			if(customizeSort.UpdateFlag)
			{
				TextDraw();
				if(!customizeSort.FilterFlag)
				{
					if(!customizeSort.CustomizeFlag)
					{
    					customizeList.ResetList();
					}
				} else
				{
					customizeList.ReSortFilterList();
				}
			}
		}

		void TextDraw()
		{
			var currentSortKey = customizeSort.SortTypeValue;
			// First throws if sortTypeDrawInfo has no entry for the current sort type, so every
			// type in the sort array needs one.
			var drawString = Localization.Get(sortTypeDrawInfo.Where(elem => elem.SortType == currentSortKey).First().LocalizeKey);
			label.text = TownUtility.SetTextColor(drawString, new Color(255f, 255f, 255f));
		}
        public string GetSortTypeDrawLabel(CustomizeSort.SortType sortType)
        {
            foreach(var item in sortTypeDrawInfo)
            {
                if(item.SortType == sortType)
                {
                    return Localization.Get(item.LocalizeKey);
                }
            }
            return null;
        }
        /// <summary>
        /// Moves to the next sort type, wrapping from the last back to the first through
        /// SetSortTypeIndex.
        /// </summary>
        public void OnNextSortButton()
		{
			customizeSort.SetSortTypeIndex( customizeSort.GetSortTypeIndex() + 1 );
		}
	}
}
