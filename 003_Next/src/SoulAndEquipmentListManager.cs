namespace Next
{
	/// <summary>The possession list's sort and filter choices.</summary>
	public class SoulAndEquipmentListManager
	{
		public enum eFilterBy : int
		{
			LargeSword = 1,
			TwinSword = 1 << 1,
			Noroitsue = 1 << 2,
			Bayonet = 1 << 3,
			Scythe = 1 << 4,
			Fire = 1 << 5,
			Water = 1 << 6,
			Tree = 1 << 7,
			Light = 1 << 8,
			Darkness = 1 << 9,
			UpperArmour = 1 << 10,
			LowerArmour = 1 << 11,
			HeadArmour = 1 << 12,
			BackArmour = 1 << 13,
		}

		/// <summary>The order of NowSortOrder's labels: Level, Get, Rare, Atk, Def, Hp, Id.</summary>
		public enum eSortOrderBy : int
		{
			Level = 0,
			Get = 1,
			Rarity = 2,
			Atk = 3,
			Def = 4,
			HP = 5,
			ID = 6,
		}
	}
}
