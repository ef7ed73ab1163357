/*
 * A hold button that skips the base hold update while a drag is in progress; a drag counts only
 * once a single drag delta reaches dragMovement, and the flag is reset when a drag starts and when
 * it ends.
 */
using UnityEngine;

namespace Next
{
	public class UiDragHoldButton : UiHoldButton
	{
		private bool isDrag;
		[SerializeField]
		private float dragMovement = 1f;

		private void OnDragStart()
		{
			this.isDrag = false;
		}

		private void OnDragEnd()
		{
			this.isDrag = false;
		}

		private void OnDrag(Vector2 delta)
		{
			if (delta.magnitude >= this.dragMovement)
			{
				this.isDrag = true;
			}
		}

		protected void Update()
		{
			if (!this.isDrag)
			{
				base.Update();
			}
		}
	}
}
