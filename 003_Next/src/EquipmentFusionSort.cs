/*
 * Lists the keys for sorting equipment fusion lists: id, insert date, rarity, level, attack,
 * defence, HP.
 */
namespace Next
{
	public class EquipmentFusionSort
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
