/*
 * Each frame, sizes a top-pivoted widget to cover every wrap child, e.g. itemSize 120 with 10
 * children gives 1200.
 */
using UnityEngine;
using Bellero;

namespace Next
{
	public class UIScrollWrapBounds : MonoBehaviour {

		public UIWrapContent wrapContent;

		void Update()
		{
			UIWidget range = gameObject.RequireComponent<UIWidget>();
			range.height = (wrapContent.itemSize * wrapContent.transform.childCount);
			range.pivot = UIWidget.Pivot.Top;
		}
	}
}
