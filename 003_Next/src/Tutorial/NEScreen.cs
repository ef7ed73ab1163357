using Next.Android;
using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>
	/// Keeps the back button from the screens while enabled: it takes every press in front of
	/// them and does nothing with it.
	/// </summary>
	public class NEScreen : MonoBehaviour
	{
		public static NEScreen Append(MonoBehaviour owner, bool isEnabled)
		{
			var screen = owner.gameObject.AddComponent<NEScreen>();
			screen.enabled = isEnabled;
			return screen;
		}

		private void OnEnable()
		{
			BackButtonOrderedEvents.AddHandler(long.MaxValue, OnBackButtonPressed);
		}

		private void OnDisable()
		{
			BackButtonOrderedEvents.RemoveHandler(OnBackButtonPressed);
		}

		private void OnBackButtonPressed()
		{
		}
	}
}
