using UnityEngine;

namespace Next
{
	/// <summary>Told by each battle item it watches when the item has been picked up.</summary>
	public class ItemObserver : MonoBehaviour
	{
		public virtual void OnNotified()
		{
		}
	}
}
