/*
 * Stores an integer and writes it to its label on every set; reading Value never touches the
 * label.
 */
using UnityEngine;

namespace Next
{
	/// <summary>Shows a whole number on its label.</summary>
	public class UiNumber : MonoBehaviour
	{
		[SerializeField]
		private UILabel RefLabel;

		private int value;

		public int Value
		{
			get { return value; }
			set
			{
				this.value = value;
				ChildObjects.FindOrCreate(this, ref RefLabel, "Label");
				RefLabel.text = value.ToString();
			}
		}
	}
}
