using UnityEngine;

namespace Next
{
	/// <summary>
	/// The page dots under a scrolling list: MaxNum pages (0 while the list sets its own), one of
	/// them current.
	/// </summary>
	public class UIPager : MonoBehaviour
	{
		public int MaxNum;

		public int Current { get; private set; }

		public void SetCenter(int index)
		{
			Current = index;
		}
	}
}
