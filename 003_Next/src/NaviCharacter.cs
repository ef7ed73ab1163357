using UnityEngine;

namespace Next
{
	/// <summary>The navigation character of the menu screens; it leaves while a banner shows.</summary>
	public class NaviCharacter : MonoBehaviour
	{
		public static NaviCharacter Instance { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		private void OnDestroy()
		{
			if (Instance == this)
			{
				Instance = null;
			}
		}

		public void Enter()
		{
			gameObject.SetActive(true);
		}

		public void Exit()
		{
			gameObject.SetActive(false);
		}
	}
}
