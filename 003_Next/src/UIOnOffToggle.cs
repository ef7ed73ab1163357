using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// An on/off switch: a click turns it over and tells OnToggle the new state. Setting Value
	/// from code does not call OnToggle.
	/// </summary>
	public class UIOnOffToggle : MonoBehaviour
	{
		[SerializeField]
		private GameObject refOn;

		[SerializeField]
		private GameObject refOff;

		private bool value;

		public Action<bool> OnToggle { get; set; }

		public bool Value
		{
			get { return value; }
			set
			{
				this.value = value;
				if (refOn != null)
				{
					refOn.SetActive(value);
				}
				if (refOff != null)
				{
					refOff.SetActive(!value);
				}
			}
		}

		private void OnClick()
		{
			Value = !value;
			if (OnToggle != null)
			{
				OnToggle(value);
			}
		}
	}
}
