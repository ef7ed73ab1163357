using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// A button that each tap turns on or off; SetToggle sets it from code. Turning on tells
	/// ToggleOnEvent, turning off ToggleOffEvent.
	/// </summary>
	public class ToggleButton : MonoBehaviour
	{
		public event Action ToggleOnEvent;

		public event Action ToggleOffEvent;

		public bool IsToggleOn { get; private set; }

		public void SetToggle(bool IsOn)
		{
			this.IsToggleOn = IsOn;
			Action handler = IsOn ? this.ToggleOnEvent : this.ToggleOffEvent;
			if (handler != null)
			{
				handler();
			}
		}

		private void OnClick()
		{
			SetToggle(!this.IsToggleOn);
		}
	}
}
