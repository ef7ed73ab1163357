using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A list grid that can be sorted and filtered through the sort window: the sort types and the
	/// three filter groups it offers, and the choice made (SortInfoData). The window enables the
	/// grid after a choice; on the next frame the grid hides the children of a left-out filter
	/// type (isOfType), has its UIGrid sort the rest with the comparer of the chosen type (compare)
	/// and disables itself.
	/// </summary>
	public class GridBase : MonoBehaviour
	{
		public enum OrderType
		{
			Ascending,
			Descending,
		}

		public enum SortType
		{
			Level,
			Get,
			Rarity,
			Atk,
			Def,
			Hp,
			Id,
		}

		public enum FilterType
		{
			LargeSword,
			TwinSword,
			Noroitsue,
			Bayonet,
			Scythe,
			Fire,
			Water,
			Tree,
			Light,
			Darkness,
			N,
			R,
			SR,
			XR,
		}

		/// <summary>The choice of the sort window: the sort type, its direction and the filters left out.</summary>
		public class SortInfo
		{
			public SortType Type1 = SortType.Level;
			public OrderType OrderType1 = OrderType.Descending;
			public List<FilterType> MultiFilter = new List<FilterType>();
		}

		public SortType[] sortTypes = (SortType[])System.Enum.GetValues(typeof(SortType));
		public FilterType[] filterTypes1 = { FilterType.LargeSword, FilterType.TwinSword, FilterType.Noroitsue, FilterType.Bayonet, FilterType.Scythe };
		public FilterType[] filterTypes2 = { FilterType.Fire, FilterType.Water, FilterType.Tree, FilterType.Light, FilterType.Darkness };
		public FilterType[] filterTypes3 = { FilterType.N, FilterType.R, FilterType.SR, FilterType.XR };

		public SortInfo SortInfoData { get; private set; } = new SortInfo();

		/// <summary>Compares two children by a sort type (ascending); the grid's user sets it.</summary>
		public System.Func<SortType, Transform, Transform, int> compare;

		/// <summary>Tells whether a child is of a filter type; the grid's user sets it.</summary>
		public System.Func<FilterType, Transform, bool> isOfType;

		public int GetSortTypeNum() { return sortTypes.Length; }
		public SortType GetSortType(int i) { return sortTypes[i]; }
		public int GetFilterNum1() { return filterTypes1.Length; }
		public FilterType GetFilterType1(int i) { return filterTypes1[i]; }
		public int GetFilterNum2() { return filterTypes2.Length; }
		public FilterType GetFilterType2(int i) { return filterTypes2[i]; }
		public int GetFilterNum3() { return filterTypes3.Length; }
		public FilterType GetFilterType3(int i) { return filterTypes3[i]; }

		void Update()
		{
			var children = new List<Transform>();
			foreach (Transform child in transform) children.Add(child);
			foreach (var child in children)
			{
				bool hidden = isOfType != null && SortInfoData.MultiFilter.Exists(f => isOfType(f, child));
				child.gameObject.SetActive(!hidden);
			}
			var grid = GetComponent<UIGrid>();
			if (grid != null)
			{
				if (compare != null)
				{
					int sign = SortInfoData.OrderType1 == OrderType.Ascending ? 1 : -1;
					SortType type = SortInfoData.Type1;
					grid.sorting = UIGrid.Sorting.Custom;
					grid.onCustomSort = (a, b) => sign * compare(type, a, b);
				}
				grid.Reposition();
			}
			enabled = false;
		}
	}
}
