using System.Collections;
using UnityEngine;

namespace Next
{
	/// <summary>The direction shown as a wave is left: it plays for its duration, then finishes.</summary>
	public class WaveOutDirection : DirectionBase
	{
		[SerializeField]
		private float duration = 1f;

		public override void Play()
		{
			base.Play();
			StartCoroutine(FinishAfterDuration());
		}

		private IEnumerator FinishAfterDuration()
		{
			yield return new WaitForSeconds(duration);
			Finish();
		}
	}
}
