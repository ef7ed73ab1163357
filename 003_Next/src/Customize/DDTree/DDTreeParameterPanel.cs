using UnityEngine;

namespace Next.Customize.DDTree
{
	/// <summary>The panel of the drain tree screen showing the tree's parameters (the tutorial points at it).</summary>
	public class DDTreeParameterPanel : MonoBehaviour
	{
	}
}
