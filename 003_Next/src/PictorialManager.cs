namespace Next
{
	/// <summary>The pictorial book's sort and filter choices (the book screen itself is not part of the game code here).</summary>
	public class PictorialManager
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

		/// <summary>The order of NowSortOrder's pictorial labels: Id, Rare, Atk, Def, Hp.</summary>
		public enum eSortOrderBy : int
		{
			ID = 0,
			Rarity = 1,
			Atk = 2,
			Def = 3,
			HP = 4,
		}
	}
}
