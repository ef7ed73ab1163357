using UnityEngine;

namespace Next
{
	/// <summary>
	/// Turns a transform's local rotation to a target rotation over a duration, at its time group's
	/// scale (the rotating counterpart of ObjectMoveCtrl).
	/// </summary>
	public class ObjectRotateCtrl : MonoBehaviour
	{
		private Quaternion fromRotation;
		private Quaternion toRotation;
		private float duration;
		private float rotatedTime;
		private bool isRotateEnd = true;

		public TimeCtrl.Group TimeScaleGroup { get; set; }

		public TimeScale LocalTimeScale { get; set; }

		protected void Awake()
		{
			if (LocalTimeScale == null)
			{
				LocalTimeScale = new TimeScale();
			}
		}

		protected void Update()
		{
			if (isRotateEnd)
			{
				return;
			}
			float delta = TimeCtrl.Instance != null ? TimeCtrl.GetDeltaTime(TimeScaleGroup) : Time.deltaTime;
			rotatedTime += delta * LocalTimeScale.Scale;
			float rate = duration <= 0f ? 1f : Mathf.Clamp01(rotatedTime / duration);
			transform.localRotation = Quaternion.Slerp(fromRotation, toRotation, rate);
			isRotateEnd = rate >= 1f;
		}

		public void SetTargetRotation(Quaternion rotation, float duration)
		{
			this.fromRotation = transform.localRotation;
			this.toRotation = rotation;
			this.duration = duration;
			this.rotatedTime = 0f;
			this.isRotateEnd = false;
		}
	}
}
