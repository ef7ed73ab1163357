/*
 * Drop chance cutscene. Play activates the object, stops any camera move tween, then moves,
 * rotates and zooms the battle camera toward the serialized setting, all over the same duration.
 */
using System;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// ドロップチャンス時の演出を行う
	/// </summary>
	public class DropChanceDirection : DirectionBase
	{
		/// <summary>
		/// Defaults equal the battle camera's default pose, so a setting left unedited tweens the
		/// camera back to that pose.
		/// </summary>
		[Serializable]
		public class CameraSetting
		{
			public Vector3 position = Constant.DefaultCameraPosition;
			public Vector3 rotation = Constant.DefaultCameraRotation.eulerAngles;
			public float FOV = Constant.DefaultCameraFov;
		}

		[SerializeField]
		private float duration;

		[SerializeField]
		private CameraSetting cameraSetting = null;

		public override void Play()
		{
			base.Play();

			var cam = BattleUtility.Instance.Battle3DCameraController;

			cam.Move.Stop(false);
			cam.Move.Begin(cameraSetting.position, duration);
			cam.Rotate.Begin(Quaternion.Euler(cameraSetting.rotation), duration);
			cam.SetFov(cameraSetting.FOV, duration);
		}
	}
}
