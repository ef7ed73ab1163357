using System.Collections;
using UnityEngine;
using UnityEngine.Events;

namespace Next.Demos
{
	/// <summary>
	/// The root of a demo scene: when the scene starts it becomes the current demo
	/// (CurrentChanged). Play plays its timeline: StartTimeline, then after duration seconds
	/// FinishTimeline.
	/// </summary>
	public class DemoScene : MonoBehaviour
	{
		public static event UnityAction<DemoScene> CurrentChanged;

		public event UnityAction StartTimeline;

		public event UnityAction FinishTimeline;

		[SerializeField]
		private float duration;

		private void Start()
		{
			if (CurrentChanged != null)
			{
				CurrentChanged(this);
			}
		}

		public void Play()
		{
			StartCoroutine(Playing());
		}

		private IEnumerator Playing()
		{
			if (StartTimeline != null)
			{
				StartTimeline();
			}
			yield return new WaitForSeconds(duration);
			if (FinishTimeline != null)
			{
				FinishTimeline();
			}
		}
	}
}
