using UnityEngine;

namespace Next
{
	/// <summary>The battle's option buttons, which the battle tutorial keeps out of reach while it runs.</summary>
	public class BattleOptionSwitcher : MonoBehaviour
	{
	}
}
