using UnityEngine;

namespace Next
{
	/// <summary>The unit list of the fusion screen (the tutorial points at it).</summary>
	public class UnitList : MonoBehaviour
	{
	}
}
