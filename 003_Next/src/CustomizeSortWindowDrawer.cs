using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Sort window of the customise list. It keeps the list's sort type, direction and filters
	/// while the unit detail is open, and gives them back when the list is built again.
	/// </summary>
	public class CustomizeSortWindowDrawer : MonoBehaviour
	{
		[SerializeField] private CustomizeSort customizeSort;

		static int savedSortTypeIndex;
		static bool savedDescending = true;
		static bool[] savedWeaponTypeFilter;
		static bool[] savedElementFilter;
		static bool[] savedRarityFilter;

		void Awake()
		{
			if (customizeSort == null) customizeSort = GetComponentInParent<CustomizeSort>();
		}

		public void SaveBeforeInfo()
		{
			savedSortTypeIndex = customizeSort.GetSortTypeIndex();
			savedDescending = customizeSort.GetDescending();
			savedWeaponTypeFilter = Save(Enum.GetNames(typeof(Constant.WeaponType)).Length, customizeSort.GetWeaponTypeFilter);
			savedElementFilter = Save(Enum.GetNames(typeof(Constant.Element)).Length, customizeSort.GetElementFilter);
			savedRarityFilter = Save(Enum.GetNames(typeof(Constant.Rarity)).Length, customizeSort.GetRarityFilter);
		}

		/// <summary>The saved sort type and direction, for the build of the list (consumed by the list, not the drawer).</summary>
		public void setInitSort()
		{
			customizeSort.SetSortTypeIndex(savedSortTypeIndex);
			customizeSort.SetDescending(savedDescending);
			customizeSort.CustomizeFlag = true;
		}

		/// <summary>The saved filters, without asking for another build.</summary>
		public void setBeforeSort()
		{
			Restore(savedWeaponTypeFilter, customizeSort.SetBeforeWeaponTypeFilter);
			Restore(savedElementFilter, customizeSort.SetBeforeElementFilter);
			Restore(savedRarityFilter, customizeSort.SetBeforeRarityFilter);
		}

		static bool[] Save(int count, Func<int, bool> get)
		{
			var values = new bool[count];
			for (int i = 0; i < count; i++) values[i] = get(i);
			return values;
		}

		static void Restore(bool[] values, Action<int, bool> set)
		{
			if (values == null) return;
			for (int i = 0; i < values.Length; i++) set(i, values[i]);
		}
	}
}
