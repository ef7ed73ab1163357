using UnityEngine;

namespace Next
{
	/// <summary>Brings the contents (children) of a party slot back in when it is enabled or restarted.</summary>
	public class ActivateSlot : MonoBehaviour
	{
		void OnEnable()
		{
			Restart();
		}

		public void Restart()
		{
			foreach (Transform child in transform)
			{
				child.gameObject.SetActive(true);
			}
		}
	}
}
