using UnityEngine;

namespace Next
{
	/// <summary>The result screen's row of the affection (hearty) experience gained.</summary>
	public class UiBattleResultAddHeartyExpEntry : MonoBehaviour
	{
	}
}
