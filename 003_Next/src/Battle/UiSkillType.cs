using UnityEngine;

namespace Next
{
	/// <summary>The attack type of one player's unit on the HUD.</summary>
	public class UiSkillType : MonoBehaviour
	{
	}
}
