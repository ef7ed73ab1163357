/*
 * Moves a camera rig's height and pitch toward values chosen from body sizes, and mirrors that rig
 * onto a background rig. CorrectionHeight and CorrectionAngle are coroutines. Each computes a
 * target, plays an NGUI tween toward it, copies the tween value onto the Move transforms every
 * frame, and snaps to the exact target once the tween reports finished. Update then copies the
 * Move transforms' local poses onto the Background transforms every frame, so the two rigs stay
 * aligned.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

namespace Next
{
public class SizeCorrectionSetting : MonoBehaviour {

	/// <summary>
	/// Height offset for one model type and body size. GetTargetCameraHeight uses the first entry
	/// whose ModelType and Size both match.
	/// </summary>
	[Serializable]
	public struct BaseCorrectionSetting
	{
		public Constant.BaseModelType ModelType;
		public Constant.Character.BodySize Size;
		public float CorrectionHeight;
	}

	/// <summary>
	/// Offsets chosen by how the player's size compares to the target's. Larger applies when the
	/// target's enum value is greater, Smaller when it is less, and Equal otherwise.
	/// </summary>
	[Serializable]
	public struct SizeComparisonCorrectionSetting
	{
		public float Larger;
		public float Equal;
		public float Smaller;
	}

	[SerializeField]
	private SizeComparisonCorrectionSetting SizeComparisonCorrectionHeight;
	[SerializeField]
	private SizeComparisonCorrectionSetting SizeComparisonCorrectionAngle;
	
	public Animation CameraMoveAnimation;
	public Animation CameraFovAnimation;

	[SerializeField]
	private Transform MoveParentTarget;
	[SerializeField]
	private Transform MoveRootTarget;
	[SerializeField]
	private Transform MoveCameraTarget;

	[SerializeField]
	private Transform BackgroundParentTarget;
	[SerializeField]
	private Transform BackgroundRootTarget;
	[SerializeField]
	private Transform BackgroundCameraTarget;

	[SerializeField]
	private TweenPosition CameraHeightMoveTween;
	[SerializeField]
	private TweenRotation CameraRotateTween;

	[SerializeField]
	private List<BaseCorrectionSetting> BaseCorrectionSettingList =
		new List<BaseCorrectionSetting>();

	/// <summary>
	/// Serialized, so a value set in the inspector replaces 18. Callers read it through
	/// SpecialMessageZoomFovValue.
	/// </summary>
	[SerializeField]
	private float SpecialMessageZoomFov = 18;
	public float SpecialMessageZoomFovValue
	{
		get { return SpecialMessageZoomFov;}
	}

	

	/// <summary>
	/// Copies local position and rotation for each of the three levels. Scale is not copied.
	/// </summary>
	private void Update()
	{
		BackgroundParentTarget.localPosition = MoveParentTarget.localPosition;
		BackgroundParentTarget.localRotation = MoveParentTarget.localRotation;
		
		BackgroundRootTarget.localPosition = MoveRootTarget.localPosition;
		BackgroundRootTarget.localRotation = MoveRootTarget.localRotation;
		
		BackgroundCameraTarget.localPosition = MoveCameraTarget.localPosition;
		BackgroundCameraTarget.localRotation = MoveCameraTarget.localRotation;
	}

	public void PlayCameraAnimation()
	{
		CameraMoveAnimation.Play();
		CameraFovAnimation.Play();
	}

	public bool IsPlayingAnimation()
	{
		// Comparing against a true local gives the same result as reading isPlaying directly. The
		// method returns true while either of the two Animation components is playing.
		bool TemporaryValue = true;
		return CameraMoveAnimation.isPlaying == TemporaryValue ||
			CameraFovAnimation.isPlaying ==TemporaryValue;
	}

	public IEnumerator CorrectionHeight(Constant.Character.BodySize playerSize, Constant.Character.BodySize targetSize, Constant.BaseModelType targetModelType, float correctionTime, System.Action onFinish)
	{
		// The target is an absolute height: the current local y plus the summed offset. Example:
		// with y = 1.0, a matching base entry of 0.3 and a player smaller than the target (Larger
		// = 0.1), the target is 1.4.
		float TargetHeight = MoveParentTarget.localPosition.y + GetTargetCameraHeight(playerSize, targetSize, targetModelType);

		bool isFinish = false;

		// The tween runs from the current height, so its value is written as an absolute height, not an offset.
		CameraHeightMoveTween.from = new Vector3(0, MoveParentTarget.localPosition.y, 0);
		CameraHeightMoveTween.to = new Vector3(0, TargetHeight, 0);
		// The tween is shortened by 0.2 seconds, so a correctionTime of 1.0 gives a duration of
		// 0.8.
		CameraHeightMoveTween.duration = correctionTime - 0.2f;
		// The loop below ends only when this finished callback sets the flag.
		CameraHeightMoveTween.AddOnFinished(() =>
		{
			isFinish = true;
		});
		CameraHeightMoveTween.PlayForward();
		
		// Applies only the tween's y to the real transform, once per frame at end of frame. The
		// current x and z are kept.
		while(!isFinish)
		{
			MoveParentTarget.localPosition = new Vector3(
			        MoveParentTarget.localPosition.x,
			        CameraHeightMoveTween.value.y,
			        MoveParentTarget.localPosition.z);
			yield return new WaitForEndOfFrame();
		}
		
		// Snaps to the exact target after the tween ends, so the final height does not depend on
		// the last sampled tween value.
		MoveParentTarget.localPosition = new Vector3(
			MoveParentTarget.localPosition.x,
			TargetHeight,
			MoveParentTarget.localPosition.z);


		if (onFinish != null)
		{
			onFinish();
		}
	}

	public IEnumerator CorrectionAngle(Constant.Character.BodySize playerSize, Constant.Character.BodySize targetSize, float correctionTime, System.Action onFinish)
	{
		// Unlike the height, the angle target is used as it is and is not added to the current
		// pitch.
		float TargetAngle = GetTargetCameraAngle(playerSize, targetSize);

		bool isFinish = false;
		
		CameraRotateTween.from =
			new Vector3(MoveCameraTarget.localEulerAngles.x, 0, 0);
		CameraRotateTween.to = new Vector3(TargetAngle, 0, 0);
		CameraRotateTween.duration = correctionTime - 0.2f;
		CameraRotateTween.AddOnFinished(() =>
		{
			isFinish = true;
		});
		CameraRotateTween.PlayForward();

		while(!isFinish)
		{
			// Only the pitch (x) comes from the tween; yaw and roll are kept.
			MoveCameraTarget.localEulerAngles =
				new Vector3(
					CameraRotateTween.value.eulerAngles.x,
					MoveCameraTarget.localEulerAngles.y,
					MoveCameraTarget.localEulerAngles.z);
			yield return new WaitForEndOfFrame();
		}
		
		MoveCameraTarget.localEulerAngles =
			new Vector3(
				TargetAngle,
				MoveCameraTarget.localEulerAngles.y, 
				MoveCameraTarget.localEulerAngles.z);

		if (onFinish != null)
		{
			onFinish();
		}
	}


	/// <summary>
	/// Adds at most one base entry and exactly one comparison term; if no entry matches, the base
	/// part is 0. Example: an entry (model A, size 2, 0.3), target model A of size 2 and player
	/// size 1 give 0.3 plus Larger.
	/// </summary>
	private float GetTargetCameraHeight(Constant.Character.BodySize playerSize, Constant.Character.BodySize targetSize, Constant.BaseModelType targetModelType)
	{
		float CorrectionHeight = 0;

		for (int i = 0; i < BaseCorrectionSettingList.Count; i++)
		{
			if (BaseCorrectionSettingList [i].ModelType == targetModelType &&
				BaseCorrectionSettingList [i].Size == targetSize)
			{
				CorrectionHeight += BaseCorrectionSettingList [i].CorrectionHeight;
				break;
			}
		}

		// The comparison uses the enums' integer order, so reordering BodySize changes which of
		// Larger, Smaller or Equal applies.
		if ((int)playerSize < (int)targetSize)
		{
			CorrectionHeight += SizeComparisonCorrectionHeight.Larger;
		}
		else if ((int)playerSize > (int)targetSize)
		{
			CorrectionHeight += SizeComparisonCorrectionHeight.Smaller;
		}
		else
		{
			CorrectionHeight += SizeComparisonCorrectionHeight.Equal;
		}

		return CorrectionHeight;
	}

	private float GetTargetCameraAngle(Constant.Character.BodySize playerSize, Constant.Character.BodySize targetSize)
	{
		float CorrectionAngle = 0;
		
		if ((int)playerSize < (int)targetSize)
		{
			CorrectionAngle += SizeComparisonCorrectionAngle.Larger;
		}
		else if ((int)playerSize > (int)targetSize)
		{
			CorrectionAngle += SizeComparisonCorrectionAngle.Smaller;
		}
		else
		{
			CorrectionAngle += SizeComparisonCorrectionAngle.Equal;
		}
		
		return CorrectionAngle;
	}
}
}
