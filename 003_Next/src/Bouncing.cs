/*
 * Animates a balloon text's bounce. Play picks a random peak height and a random drift velocity,
 * then restarts the clock. Each Update then advances elapsed time by the time group's delta and
 * maps elapsed/duration through the curve. That value lerps local Y between groundHight and the
 * peak, and the drift is added on top. Updates stop for good once elapsed time reaches duration,
 * and are skipped while the group's time scale is zero.
 */
using UnityEngine;

namespace Next
{
	/// <summary>吹き出しテキスト用の跳ねアニメーション</summary>
	public class Bouncing : MonoBehaviour
	{
		/// <summary>
		/// The default curve goes from 0 at time 0 to 1 at time 1, so the text ends the bounce at
		/// the picked peak height.
		/// </summary>
		[SerializeField]
		private AnimationCurve animationCurve =
			new AnimationCurve(new Keyframe(0.00f, 0f, 0f, 1f), new Keyframe(1.00f, 1f, 1f, 0f));

		[SerializeField]
		private float randomHightMin = 0;

		[SerializeField]
		private float randomHightMax = 4;

		[SerializeField]
		private Vector3 randomMoveVecMin;

		[SerializeField]
		private Vector3 randomMoveVecMax;

		[SerializeField]
		private float duration = 1.0f;

		[SerializeField]
		private float groundHight;

		private bool isUpdate;

		private Vector3 moveVec;

		private float timeLine;

		private float deltaTime;

		private float heigt;

		private TimeCtrl.Group timeScaleGroup = TimeCtrl.Group.Other;

		public float HightMax
		{
			get { return this.randomHightMax; }
			set { this.randomHightMax = value; }
		}

		public TimeCtrl.Group TimeScaleGroup
		{
			get { return this.timeScaleGroup; }
			set { this.timeScaleGroup = value; }
		}

		// Update
		protected void Update()
		{
			if (!this.isUpdate)
			{
				return;
			}

			if (TimeCtrl.GetTimeScale(this.timeScaleGroup) == 0f)
			{
				return;
			}

			this.deltaTime += TimeCtrl.GetDeltaTime(this.timeScaleGroup);

			// Clamping makes the last frame land exactly at curve time 1; for example, duration 1
			// and elapsed 1.02 become 1, and updates stop after this frame.
			if (this.deltaTime > this.duration)
			{
				this.deltaTime = this.duration;
				this.isUpdate = false;
			}

			this.timeLine = this.deltaTime / this.duration;

			// Y is rewritten absolutely each frame, while X and Z keep accumulating moveVec times
			// delta for as long as updates run.
			float posY = Mathf.Lerp(this.groundHight, this.heigt, this.animationCurve.Evaluate(this.timeLine));

			this.transform.localPosition = new Vector3(
				this.transform.localPosition.x,
				posY,
				this.transform.localPosition.z);

			this.transform.localPosition +=
				this.moveVec * TimeCtrl.GetDeltaTime(this.timeScaleGroup);
		}

		// Play
		public void Play()
		{
			this.moveVec = BattleUtility.CalcRandomVector3(this.randomMoveVecMin, this.randomMoveVecMax);
			// Both ends of the float range can be returned.
			this.heigt = Random.Range(this.randomHightMin, this.randomHightMax);

			this.deltaTime = 0;
			this.isUpdate = true;
		}
	}
}
