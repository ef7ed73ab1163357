using Bellero.Yatagarasu;
using UnityEngine;

namespace Next.Tutorial
{
	/// <summary>Destroys its GameObject as soon as a scene transition starts.</summary>
	public class DestroyOnTransitionStarted : MonoBehaviour
	{
		private void Awake()
		{
			Navigator.StartTransition += OnStartTransition;
		}

		private void OnDestroy()
		{
			Navigator.StartTransition -= OnStartTransition;
		}

		private void OnStartTransition(string from, string to)
		{
			Destroy(gameObject);
		}
	}
}
