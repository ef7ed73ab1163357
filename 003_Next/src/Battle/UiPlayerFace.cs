using UnityEngine;

namespace Next
{
	/// <summary>The face icon of one player's unit on the HUD.</summary>
	public class UiPlayerFace : MonoBehaviour
	{
	}
}
