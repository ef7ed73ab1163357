using UnityEngine;

namespace Next
{
	/// <summary>The frame put on the player character's icon (found and removed by the icon's owner).</summary>
	public class PlayerCharacterIconFrameEntry : MonoBehaviour
	{
	}
}
