using System.Collections.Generic;
using Model.Master;

namespace Next
{
	/// <summary>
	/// Finds equipment among the user's owned items and the fetched equipment master rows.
	/// </summary>
	public static class BattleEquipmentInitializer
	{
		/// <summary>
		/// The owned-item id of the first owned equipment whose master row has the category, or 0
		/// when there is none (or no owned list).
		/// </summary>
		public static long GetEquipmentMaster(Constant.EquipmentCategory category, List<Model.User.Equipment> userEquipmentList, List<ParsedEquipment> masterEquipmentList)
		{
			if (userEquipmentList == null)
			{
				return 0;
			}
			var owned = userEquipmentList.Find(equipment =>
			{
				var master = GetEquipmentMaster(equipment.EquipmentId, masterEquipmentList);
				return master != null && master.Category == (long)category;
			});
			return owned == null ? 0 : owned.Id;
		}

		/// <summary>The master row of the equipment id, or null.</summary>
		public static ParsedEquipment GetEquipmentMaster(long equipmentId, List<ParsedEquipment> masterEquipmentList)
		{
			return masterEquipmentList == null ? null : masterEquipmentList.Find(equipment => equipment.Id == equipmentId);
		}
	}
}
