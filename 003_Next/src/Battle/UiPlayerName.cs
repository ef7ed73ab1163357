using UnityEngine;

namespace Next
{
	/// <summary>The name of one player's unit on the HUD.</summary>
	public class UiPlayerName : MonoBehaviour
	{
	}
}
