using UnityEngine;

namespace Next
{
	/// <summary>Switches a player's face icon to its low hit point look.</summary>
	public class UiHpAlertSwitcherOnCharacterIcon : MonoBehaviour
	{
	}
}
