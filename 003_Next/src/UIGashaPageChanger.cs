using UnityEngine;

namespace Next
{
	/// <summary>Goes from the gasha result to the detail page of a drawn equipment.</summary>
	public class UIGashaPageChanger : MonoBehaviour
	{
		/// <summary>The user equipment whose detail page was opened last.</summary>
		public static long EquipmentId { get; private set; }

		public void ChangeEquipmentDetailPage(long equipmentId)
		{
			EquipmentId = equipmentId;
			Bellero.Yatagarasu.Navigator.Navigate("EquipmentDetail");
		}
	}
}
