/*
 * Moves this object toward a target transform in two phases once Play is called: first flying
 * forward while turning toward the target at a random rate, then, once within nearDistance, moving
 * straight at it. Speed grows by acceleSpeed each frame up to moveSpeedMax, and the start delay
 * and step length use the delta time of the chosen TimeCtrl group. On arrival the finish callbacks
 * run, the target is cleared, which stops further updates, and the object may destroy itself. Play
 * does nothing unless TargetTrans is set first.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class Homing : MonoBehaviour
	{
		[SerializeField]
		private float moveSpeed = 1.0f;
		[SerializeField]
		private float moveSpeedMax = 10.0f;
		[SerializeField]
		private float acceleSpeed = 0.1f;
		[SerializeField]
		private float angleMin = 720.0f;
		[SerializeField]
		private float angleMax = 920.0f;
		private Transform targetTrans = null;
		private float angle;
		private Vector3 toTarget;
		private bool isHoming = false;
		private bool isUpdate = false;
		[SerializeField]
		private float nearDistance = 2.0f;
		
		[SerializeField]
		private bool isReverseRotation = true;
		[SerializeField]
		private float startDelay;
		[SerializeField]
		private Vector3 targetPositionOffset;
		
		[SerializeField]
		private bool isDestroyOnFinished = true;
		private float restDelay;
		private float nowMoveSpeed = 1.0f;
		
		private TimeCtrl.Group timeScaleGroup = TimeCtrl.Group.Other;
		
		///<summary>
		///ターゲットのTransformを取得します
		///</summary>
		public Transform TargetTrans
		{
			get{ return targetTrans; }
			set{ targetTrans = value; }
		}
		
		private List<Action> onFinished = new List<Action>();
		public List<Action> OnFinished
		{
			get{ return onFinished; }
			set{ onFinished = value; }
		}
		
		public float Delay
		{
			get{ return startDelay; }
			set{ startDelay = value; }
		}
		
		///<summary>
		///エフェクト終了時にインスタンスを自動で削除するかどうかのフラグ
		///</summary>
		public bool IsDestroyOnFinished
		{
			get{ return isDestroyOnFinished; }
			set{ isDestroyOnFinished = value; }
		}
		
		///<summary>
		///ターゲットからの位置へのオフセットを取得・設定します
		///</summary>
		public Vector3 TargetPositionOffset
		{
			get{ return targetPositionOffset; }
			set{ targetPositionOffset = value; }
		}
		
		///<summary>
		///どのグループの時間変化に依存するかを取得・設定します
		///</summary>
		public TimeCtrl.Group TimeScaleGroup
		{
			get{ return timeScaleGroup; }
			set{ timeScaleGroup = value; }
		}

		public float NearDistance
		{
			get{ return nearDistance; }
			set{ nearDistance = value; }
		}

		protected void Update()
		{
			if (!this.isUpdate) { return; }
			if (this.targetTrans == null) { return; }

			UpdateRotationAndPosition();
		}

		public void Play()
		{
			if (this.targetTrans == null) { return; }

			if (this.isReverseRotation)
			{
				// Starts pointing away from the target, so the object first swings round before
				// closing in.
				Vector3 _pos = (targetTrans.position - transform.position);
				transform.localRotation = Quaternion.LookRotation(-_pos);
			}
		
			// Turning rate in degrees per second, picked once per Play; with the defaults it lies
			// between 720 and 920.
			this.angle = UnityEngine.Random.Range(this.angleMin, this.angleMax);
			this.restDelay = Delay;
			nowMoveSpeed = moveSpeed;
			isUpdate = true;
		}
		
		private void UpdateRotationAndPosition()
		{
			bool isFinish = false;
				
			float timeScale = TimeCtrl.GetTimeScale(timeScaleGroup);
			
			if (timeScale == 0.0f) { return; }
			if (restDelay > 0.0f) { restDelay -= TimeCtrl.GetDeltaTime(timeScaleGroup); return; }
			
			// acceleSpeed is added once per frame; example: from 1 with 0.1, speed reaches the cap
			// of 10 after 90 frames.
			nowMoveSpeed += acceleSpeed;
			nowMoveSpeed = Mathf.Clamp(nowMoveSpeed, 0.0f, moveSpeedMax);

			float diff = nowMoveSpeed * TimeCtrl.GetDeltaTime(timeScaleGroup);
			this.toTarget = (GetTargetWorldPosition() - this.transform.position);
			// The full distance is compared, so switching to the straight homing phase does not
			// depend on any single world axis.
			if(toTarget.magnitude <= nearDistance)
			{
				isHoming = true;
			}
			Vector3 norToTarget = Vector3.Normalize(toTarget);

			if (isHoming)
			{
				// Snaps onto the target when the next step would overshoot it, comparing squared
				// lengths.
				if (toTarget.sqrMagnitude < (norToTarget * diff).sqrMagnitude)
				{
					transform.position = GetTargetWorldPosition();
				}
				else
				{
					transform.position += norToTarget * diff;
				}
			}
			else
			{
				Vector3 currentDir = this.transform.TransformDirection(Vector3.forward);
				Vector3 srcAngle = currentDir;
				float leg = Vector3.Angle(srcAngle, toTarget);
				// Turning budget for this frame: if the remaining angle fits, the object faces the
				// target exactly, otherwise Slerp covers that fraction, e.g. a 10 degree budget
				// over 40 remaining gives t 0.25.
				float rotateState = this.angle * Time.deltaTime;
				
				Quaternion targetQuat = Quaternion.LookRotation(toTarget);
				if (leg <= rotateState)
				{	
					this.transform.rotation = targetQuat;
				}
				else
				{
					float t = rotateState / leg;
					this.transform.rotation = Quaternion.Slerp(this.transform.rotation, targetQuat, t);
				}
				
				transform.position += this.transform.TransformDirection(Vector3.forward) * diff;
			}

			// The arrival test uses the same step length, so the object finishes when less than
			// one step away.
			if (Vector3.Distance(GetTargetWorldPosition(), this.transform.position) < diff)
			{
				isFinish = true;
			}

			if (isFinish)
			{
				if (OnFinished.Count > 0)
				{
					foreach (var action in OnFinished)
					{
						action.Invoke();
					}
					// Clearing the list keeps these callbacks from firing again if the object is
					// played once more.
					OnFinished.Clear();
				}

				targetTrans = null;

				if (isDestroyOnFinished)
				{
					Destroy(this.gameObject);
				}
			}
		}

		private Vector3 GetTargetWorldPosition()
		{
			return TargetTrans.transform.position + TargetPositionOffset;
		}
	}
}
