using UnityEngine;

namespace Next
{
	/// <summary>Shows on a player's HUD that an enemy targets the unit.</summary>
	public class UiEnemyTargettingView : MonoBehaviour
	{
	}
}
