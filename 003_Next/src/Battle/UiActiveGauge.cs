using UnityEngine;

namespace Next
{
	/// <summary>The active gauge of one player's unit on the HUD.</summary>
	public class UiActiveGauge : MonoBehaviour
	{
	}
}
