using UnityEngine;

namespace Next
{
	/// <summary>
	/// Holds the drawn unit or equipment (with what the user had before) and its level for the
	/// detail screen the gasha result opens; it stays across that scene change.
	/// </summary>
	public class GashaResultDataHolder : MonoBehaviour
	{
		public OrganizeManager.UnitInfo UnitInfo { get; private set; }

		public OrganizeManager.EquipInfo EquipInfo { get; private set; }

		public long Level { get; private set; }

		private void Awake()
		{
			DontDestroyOnLoad(gameObject);
		}

		public void storeInfo(OrganizeManager.UnitInfo unitInfo, OrganizeManager.EquipInfo equipInfo, long level)
		{
			UnitInfo = unitInfo;
			EquipInfo = equipInfo;
			Level = level;
		}
	}
}
