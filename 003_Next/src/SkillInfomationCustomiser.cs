using UnityEngine;

namespace Next
{
	/// <summary>Marks a skill item of the party screen (the party screen adds it to each skill item it makes).</summary>
	public class SkillInfomationCustomiser : MonoBehaviour
	{
	}
}
