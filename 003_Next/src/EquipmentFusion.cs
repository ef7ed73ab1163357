using UnityEngine;

namespace EquipmentFusion
{
	/// <summary>A piece of equipment of the equipment fusion lists.</summary>
	public class EquipmentInfo
	{
		public long Id { get; set; }
	}

	/// <summary>
	/// Icon of a fusion result: which equipment the detail page opened from it shows, and the
	/// fusion state it shows it in.
	/// </summary>
	public class EquipmentFusionResult : MonoBehaviour
	{
		public static EquipmentInfo TargetEquipment { get; set; }
		public static long FusionStatus { get; set; }
	}
}
