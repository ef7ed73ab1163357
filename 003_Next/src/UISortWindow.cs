/*
 * Popup that edits a grid's SortInfoData: one sort type, ascending or descending order, and the
 * set of excluded filters. Setup builds the sort-type and filter items from the grid's counts.
 * Open shows the popup and loads the stored state into those items. The click callbacks change
 * only the window's own copy, and OnClickSort writes it back and re-enables the grid. MultiFilter
 * holds the filters whose boxes are unchecked.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
public class UISortWindow : UIPopupBase {
		#region インスペクタ
		[SerializeField] private GridBase grid = default;
		[SerializeField] private UIGrid sortTypeGrid = default;
		[SerializeField] private UIGrid sortFilterGrid1 = default;
		[SerializeField] private UIGrid sortFilterGrid2 = default;
		[SerializeField] private UIGrid sortFilterGrid3 = default;
		[SerializeField] private GameObject sortTypeItem = default;
		[SerializeField] private GameObject sortFilterItem = default;
		[SerializeField] private UIToggle ascendingOrderToggle = default;
		[SerializeField] private UIToggle descendingOrderToggle = default;
		[SerializeField] private UILabel orderLabel = default;
		#endregion

		#region フィールド
		private List<UISortTypeItem> sortTypeItemList;
		private List<UISortFilterItem> filterItemList;
		private UISortTypeItem selectSortType;
		private GridBase.OrderType orderType;
		#endregion

		#region virtual
		public override void Setup()
		{
			// Every grid is cleared here, so calling Setup again adds no duplicates.
			base.destroyAllChilds(sortTypeGrid.gameObject);
			base.destroyAllChilds(sortFilterGrid1.gameObject);
			base.destroyAllChilds(sortFilterGrid2.gameObject);
			base.destroyAllChilds(sortFilterGrid3.gameObject);

			sortTypeItemList = new List<UISortTypeItem>();
			for (int i = 0; i < grid.GetSortTypeNum(); i++)
			{
				// Passing this window's object as the target routes each item's OnClick to
				// OnClickSortType below.
				var item = UISortTypeItem.Create(sortTypeItem, base.gameObject, sortTypeGrid.gameObject, grid.GetSortType(i));
				sortTypeItemList.Add(item);
			}
			// Needs at least one sort type; with zero, index 0 throws ArgumentOutOfRangeException.
			selectSortType = sortTypeItemList[0];
			selectSortType.IsSelect = true;

			if (ascendingOrderToggle != null) ascendingOrderToggle.value = true;
			if (descendingOrderToggle != null) descendingOrderToggle.value = false;

			// The grid lays out its new children when NGUI next updates it.
			sortTypeGrid.repositionNow = true;

			filterItemList = new List<UISortFilterItem>();
			for (int i = 0; i < grid.GetFilterNum1(); i++)
			{
				var item = UISortFilterItem.Create(sortFilterItem, sortFilterGrid1.gameObject, grid.GetFilterType1(i));
				// Every filter starts checked, which means nothing is excluded.
				item.IsSelect = true;
				filterItemList.Add(item);
			}
			for (int i = 0; i < grid.GetFilterNum2(); i++)
			{
				var item = UISortFilterItem.Create(sortFilterItem, sortFilterGrid2.gameObject, grid.GetFilterType2(i));
				item.IsSelect = true;
				filterItemList.Add(item);
			}
			for (int i = 0; i < grid.GetFilterNum3(); i++)
			{
				var item = UISortFilterItem.Create(sortFilterItem, sortFilterGrid3.gameObject, grid.GetFilterType3(i));
				item.IsSelect = true;
				filterItemList.Add(item);
			}
			sortFilterGrid1.repositionNow = true;
			sortFilterGrid2.repositionNow = true;
			sortFilterGrid3.repositionNow = true;

			SetOrderLabel();
		}
		#endregion

		#region メソッド
		public void Open()
		{
			PopupOpen();
			RevertState();
		}

		public void RevertState()
		{
			// Example: filters A, B and C with MultiFilter holding B leave A and C checked and B
			// unchecked.
			foreach (var item in filterItemList)
			{
				item.IsSelect = true;
			}

			foreach (var filterType in grid.SortInfoData.MultiFilter)
			{
				UISortFilterItem target_item = filterItemList.Find(x => x.FilterType == filterType);
				if (target_item != null)
				{
					target_item.IsSelect = false;
				}
			}

			UISortTypeItem target_type_item = sortTypeItemList.Find(x => x.SortType == grid.SortInfoData.Type1);
			// If the stored type has no matching item, the previous selection stays. The old item
			// is deselected before the new one is marked.
			if(target_type_item != null)
			{
				this.selectSortType.IsSelect = false;
				this.selectSortType = target_type_item;
				this.selectSortType.IsSelect = true;
			}

			// The order is reloaded from SortInfoData, so changes left unsaved at the last closing
			// are dropped.
			this.orderType = grid.SortInfoData.OrderType1;
			if (ascendingOrderToggle != null) ascendingOrderToggle.value = this.orderType == GridBase.OrderType.Ascending;
			if (descendingOrderToggle != null) descendingOrderToggle.value = this.orderType == GridBase.OrderType.Descending;
			
			SetOrderLabel();
		}
		#endregion

		#region コールバック

		public void OnClickSortType(UISortTypeItem select)
		{
			// Clicking the item that is already selected deselects and then reselects it, so it
			// stays selected.
			this.selectSortType.IsSelect = false;
			select.IsSelect = true;
			this.selectSortType = select;
		}

		public void OnClickFilterType(UISortFilterItem select)
		{
		}

		public void OnClickOrderChange()
		{
			// Flips between the two orders without touching the toggles.
			this.orderType = this.orderType == GridBase.OrderType.Ascending ? GridBase.OrderType.Descending : GridBase.OrderType.Ascending;
			SetOrderLabel();
		}

		public void OnClickAscendingOrder()
		{
			// A toggle reports changes both to on and to off, so acting only when it is now on
			// keeps the partner's switch-off from overwriting the order.
			if (UIToggle.current.value)
			{
				this.orderType = GridBase.OrderType.Ascending;
				SetOrderLabel();
			}
		}

		public void OnClickDescendingOrder()
		{
			if (UIToggle.current.value)
			{
				this.orderType = GridBase.OrderType.Descending;
				SetOrderLabel();
			}
		}

		private void SetOrderLabel()
		{
			if (orderLabel != null)
			{
				orderLabel.text = MenuHelper.GetSortOrderTypeText(this.orderType);
			}
		}

		public void OnClickClose()
		{
			PopupClose();
		}

		public void OnClickSort()
		{
			grid.SortInfoData.OrderType1 = this.orderType;
			grid.SortInfoData.Type1 = this.selectSortType.SortType;

			// MultiFilter is cleared first, so it ends up holding only the currently unchecked
			// items.
			grid.SortInfoData.MultiFilter.Clear();
			foreach (var item in filterItemList)
			{
				if (!item.IsSelect)
				{
					grid.SortInfoData.MultiFilter.Add(item.FilterType);
				}
			}
			// Re-enables the grid component once its SortInfoData is updated.
			grid.enabled = true;

			PopupClose();
		}

		public override void OnBackButtonPressed() {
			// The back button plays the cancel sound, which OnClickClose alone does not.
			Sound.PlaySE( "SE_UI_Menu_Cancel3", null, 0f, 1f, 1f );
			OnClickClose();
		}
		#endregion
}
}
