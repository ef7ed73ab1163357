using UnityEngine;

namespace Next
{
	/// <summary>
	/// The quest's progress: StartAnimation moves the bar over its duration to the share of waves
	/// done.
	/// </summary>
	public class UiQuestProgressBar : MonoBehaviour
	{
		[SerializeField]
		private UIProgressBar RefBar;

		[SerializeField]
		private float duration = 0.5f;

		private float from;
		private float to;
		private float time = -1f;

		public void StartAnimation()
		{
			ChildObjects.FindOrCreate(this, ref RefBar, "Bar");
			var waves = WaveSetting.Instance;
			from = RefBar.value;
			to = waves.Waves.Count > 0 ? Mathf.Clamp01(waves.NowWaveNum / (float)waves.Waves.Count) : 1f;
			time = 0f;
		}

		protected void Update()
		{
			if (time < 0f)
			{
				return;
			}
			time += Time.deltaTime;
			float rate = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
			RefBar.value = Mathf.Lerp(from, to, rate);
			if (rate >= 1f)
			{
				time = -1f;
			}
		}
	}
}
