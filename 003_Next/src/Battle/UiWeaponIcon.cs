using UnityEngine;

namespace Next
{
	/// <summary>The weapon icon of one player's unit on the HUD.</summary>
	public class UiWeaponIcon : MonoBehaviour
	{
	}
}
