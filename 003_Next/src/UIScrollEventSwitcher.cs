/*
 * Each LateUpdate connects a scroll bar's onChange to the view's OnScrollBar only while the view
 * should scroll in that direction, and removes it otherwise. Bar changes therefore move the
 * content only while it can scroll that way. Views whose bars are always shown are left alone.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class UIScrollEventSwitcher : MonoBehaviour
	{
		private UIScrollView scrollView;

		private List<EventDelegate> onChangeVerticalScrollBar
		{
			get { return scrollView.verticalScrollBar == null ? null : scrollView.verticalScrollBar.onChange; }
		}

		private List<EventDelegate> onChangeHorizontalScrollBar
		{
			get { return scrollView.horizontalScrollBar == null ? null : scrollView.horizontalScrollBar.onChange; }
		}

		private void Awake()
		{
			scrollView = GetComponent<UIScrollView>();
		}

		private void LateUpdate()
		{
			if (scrollView.showScrollBars == UIScrollView.ShowCondition.Always)
				return;

			if (scrollView.verticalScrollBar != null || scrollView.horizontalScrollBar != null)
			{
				bool OnVert = false;
				bool OnHori = false;

				// In WhenDragging mode both stay off unless momentum is above 0.01. Other modes
				// depend only on whether the content overflows in each direction.
				if (scrollView.showScrollBars != UIScrollView.ShowCondition.WhenDragging || scrollView.currentMomentum.magnitude > 0.01f)
				{
					OnVert = scrollView.shouldMoveVertically;
					OnHori = scrollView.shouldMoveHorizontally;
				}

				SetOnScrollBar(onChangeVerticalScrollBar, OnVert);
				SetOnScrollBar(onChangeHorizontalScrollBar, OnHori);
			}
		}

		private void SetOnScrollBar(List<EventDelegate> list, bool enable)
		{
			// A missing bar gives a null list, which is skipped.
			if (list == null)
				return;

			if (enable)
				EventDelegate.Add(list, scrollView.OnScrollBar);
			else
				EventDelegate.Remove(list, scrollView.OnScrollBar);
		}
	}
}
