/*
 * Turns a held press into a long-press: press and drag callbacks set the flags that Update reads,
 * and once the hold passes CleckTime seconds without dragging and the subclass reports its
 * tutorial done, changeDetailScene runs and the timer restarts.
 */
using UnityEngine;

namespace Next
{
	public abstract class CustomizeIconButtonBase : MonoBehaviour
	{
		protected abstract void changeDetailScene();

		protected abstract bool isDoneTutorial();

		public float CleckTime = 1f;

		private float time;

		private bool isDown;

		private bool isDrag;

		private void Start()
		{
			isDown = false;
		}

		private void Update()
		{
			if (isDown && !isDrag && isDoneTutorial())
			{
				time += Time.deltaTime;
				if (time > CleckTime)
				{
					changeDetailScene();
					time = 0f;
				}
			}
			else
			{
				time = 0f;
			}
		}

		private void OnPress(bool isDown)
		{
			this.isDown = isDown;
		}

		private void OnDragStart()
		{
			isDrag = false;
		}

		private void OnDrag(Vector2 delta)
		{
			// A movement of at least one unit cancels the hold, smaller jitter keeps it, and the
			// drag flag is cleared again when a drag starts or ends.
			if ((double)delta.magnitude >= 1.0)
			{
				isDrag = true;
			}
		}

		private void OnDragEnd()
		{
			isDrag = false;
		}
	}
}
