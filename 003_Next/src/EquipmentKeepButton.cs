using UnityEngine;

namespace Next
{
	/// <summary>The lock (keep) toggle of the equipment detail; a change asks the screen to send it.</summary>
	public class EquipmentKeepButton : MonoBehaviour
	{
		void Awake()
		{
			UIToggle toggle = GetComponent<UIToggle>();
			if (toggle == null) toggle = gameObject.AddComponent<UIToggle>();
			EventDelegate.Add(toggle.onChange, () =>
			{
				var manager = FindObjectOfType<EquipmetDetailManager>();
				if (manager != null) manager.OnLockButton();
			});
		}
	}
}
