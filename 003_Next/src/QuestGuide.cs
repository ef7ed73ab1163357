using UnityEngine;

namespace Next
{
	/// <summary>The guide character of the quest screen; the quest tutorials hold it.</summary>
	public class QuestGuide : MonoBehaviour
	{
	}
}
