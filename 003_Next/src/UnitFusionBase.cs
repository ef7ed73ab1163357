using UnityEngine;

namespace Next
{
	/// <summary>Base of the unit fusion screens: what they hand to the unit lists across scenes.</summary>
	public class UnitFusionBase : MonoBehaviour
	{
		/// <summary>Set when coming back from the unit detail, so the list restores its sort and filter.</summary>
		public static bool isFromUnitDetail = false;

		/// <summary>Keys of UnitData.AddData: the party (0-based) and the slot in it of a party member.</summary>
		public const string PartyNumberKey = "partyNumber";
		public const string PartyIndexNumberKey = "partyIndexNumber";
	}
}
