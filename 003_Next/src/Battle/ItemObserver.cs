using UnityEngine;

namespace Next
{
	/// <summary>Told by each battle item it watches when the item has been picked up.</summary>
	public class ItemObserver : MonoBehaviour
	{
		/// <summary>Items picked up so far.</summary>
		public int NotifiedCount { get; private set; }

		public virtual void OnNotified()
		{
			++NotifiedCount;
		}
	}
}
