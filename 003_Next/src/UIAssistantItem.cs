using UnityEngine;

namespace Next
{
	/// <summary>One assistant (support player) of the quest's assistant list; its icon and button are its children.</summary>
	public class UIAssistantItem : MonoBehaviour
	{
	}
}
