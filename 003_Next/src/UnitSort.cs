/*
 * The keys a unit list sorts by, from ID to HP.
 */
namespace Next
{
	public class UnitSort
	{
		public enum SortType
		{
			ID,
			InsertDate,
			Rarity,
			Level,
			Atk,
			Def,
			Hp,
		}
	}
}
