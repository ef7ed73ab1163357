using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A button that fires onHold once it has been held down for holdTime seconds (NGUI's
	/// OnPress message), once a press.
	/// </summary>
	public class UiHoldButton : MonoBehaviour
	{
		[SerializeField]
		private float holdTime = 0.5f;

		public List<EventDelegate> onHold = new List<EventDelegate>();

		private bool isPressed;
		private bool isFired;
		private float pressedTime;

		protected void OnPress(bool isPressed)
		{
			this.isPressed = isPressed;
			isFired = false;
			pressedTime = 0f;
		}

		protected void Update()
		{
			if (!isPressed || isFired)
			{
				return;
			}
			pressedTime += Time.unscaledDeltaTime;
			if (pressedTime >= holdTime)
			{
				isFired = true;
				EventDelegate.Execute(onHold);
			}
		}
	}
}
