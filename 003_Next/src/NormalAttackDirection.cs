/*
 * Steers the battle camera during the player's normal attacks. Play enters the Ready state, which
 * tweens the camera toward the first attack target at once. After Delay has run out on the Player1
 * time group, Ready retargets the camera on every frame. Each update measures how far the target
 * is from the player returned by BattleUtility.SearchFarPlayerCtrl and picks a near or far
 * framing. The camera's roll grows with the combo count.
 */
using UnityEngine;

namespace Next
{
	public class NormalAttackDirection : DirectionBase
	{
		[SerializeField]
		private float Delay;

		/// <summary>
		/// Roll in degrees grows by CameraRotationZPerOneCombo per combo hit and is capped at this
		/// maximum; see GetCameraRotationZForComboCount.
		/// </summary>
		[SerializeField]
		private float CameraRotationZMaxForCombo = 20;

		[SerializeField]
		private float CameraRotationZPerOneCombo = 0.5f;

		[SerializeField]
		private float CameraMoveTime = Constant.AttackMoveCameraDuration;

		[SerializeField]
		private Vector3 PlayerAttackCameraPositionMin = Constant.PlayerAttackCameraPositionMin;

		[SerializeField]
		private Vector3 PlayerAttackCameraPositionMax = Constant.PlayerAttackCameraPositionMax;

		[SerializeField]
		private Vector3 PlayerAttackCameraRotationMin = Constant.PlayerAttackCameraRotationMin.eulerAngles;

		[SerializeField]
		private Vector3 PlayerAttackCameraRotationMax = Constant.PlayerAttackCameraRotationMax.eulerAngles;

		[SerializeField]
		private float PlayerAttackCameraFov = Constant.PlayerAttackCameraFov;

		[SerializeField]
		private float CameraRotationMinWhenNear = 40.0f;

		[SerializeField]
		private float CameraRotationMaxWhenNear = 60.0f;

		[SerializeField]
		private float CameraRotationMinWhenFar = 55.0f;

		[SerializeField]
		private float CameraRotationMaxWhenFar = 60.0f;

		/// <summary>
		/// Distance at or beyond which the far framing is used. With 14, a distance of 14.0 picks
		/// far and 13.9 picks near.
		/// </summary>
		[SerializeField]
		private float CameraRangeFar = 14.0f;

		public PlayerCtrl TargetPlayer
		{
			get;
			set;
		}

		protected StateMachine<NormalAttackDirection> stateMachine;

		protected void Update()
		{
			stateMachine.Update();
		}

		public override void Play()
		{
			base.Play();

			if( stateMachine == null )
			{
				stateMachine = new StateMachine<NormalAttackDirection>( this );
				stateMachine.AddState( new StateReady() );
				stateMachine.AddState( new StateFinish() );
			}

			stateMachine.ChangeState( "Ready" );
		}

		private class StateReady : StateBase<NormalAttackDirection>
		{
			float waitTime;

			public StateReady()
				: base( "Ready" )
			{
			}

			public override void Enter( NormalAttackDirection owner )
			{
				base.Enter( owner );
				owner.UpdateCameraPosition(owner.CameraMoveTime);
				// The camera moves once on entry; Update waits out Delay before it starts
				// retargeting every frame.
				waitTime = owner.Delay;
			}

			public override void Update( NormalAttackDirection owner )
			{
				base.Update( owner );

				// Counts down with the Player1 group's delta time rather than Unity's global
				// delta.
				waitTime -= TimeCtrl.GetDeltaTime( TimeCtrl.Group.Player1 );
				if( waitTime > 0.0f )
				{
					return;
				}

				owner.UpdateCameraPosition(owner.CameraMoveTime);
			}
		}

		/// <summary>
		/// Needs TargetPlayer's target list to have at least one entry. It returns without moving
		/// the camera when TargetPlayer or the first target is null, or when no far player is
		/// found.
		/// </summary>
		private void UpdateCameraPosition(float duration)
		{
			if( TargetPlayer == null ||
					TargetPlayer.Status.TargetCharacters[0] == null )
			{
				return;
			}

			var playerCtrl = BattleUtility.SearchFarPlayerCtrl (TargetPlayer.Status.TargetCharacters[0].transform);
			if (playerCtrl == null) {
				return;
			}

			// Compares the first target's distance from the far player against CameraRangeFar. For
			// example, 15 units picks the far framing and 10 units the near one.
			float dist = Vector3.Distance (
					playerCtrl.transform.localPosition,
					TargetPlayer.Status.TargetCharacters[0].transform.localPosition);
			if (dist >= CameraRangeFar) {
				UpdateFarCameraPosition(duration);
			} else {
				UpdateNearCameraPosition(duration);
			}
		}

		private void UpdateNearCameraPosition(float duration)
		{
			// Frames the first target at its x and y with z set to 0, plus the Min offset. Pitch
			// comes from the Min rotation and roll from the combo count.
			Vector3 pos = TargetPlayer.Status.TargetCharacters[0].transform.localPosition;
			pos.z = 0;

			var rot = Quaternion.Euler (PlayerAttackCameraRotationMin);
			float y = PlayerAttackCameraRotationMin.y;
			if (pos.z >= 1.0f) {
				y = CameraRotationMaxWhenNear;
			} else if (pos.z <= -1.0f) {
				y = CameraRotationMinWhenNear;
			}
			rot = Quaternion.Euler (rot.eulerAngles.x, y, GetCameraRotationZForComboCount ());

			var camera = BattleUtility.Instance.Battle3DCameraController;
			camera.SetFov( Constant.PlayerAttackCameraFov, duration );
			camera.Move.Begin( pos + PlayerAttackCameraPositionMin, duration );
			camera.Rotate.Begin( rot, duration);
		}

		private void UpdateFarCameraPosition(float cameraSpeed)
		{
			// Works like the near framing but uses the Max offset, the Max rotation and the
			// serialized FOV.
			Vector3 pos = TargetPlayer.Status.TargetCharacters[0].transform.localPosition;
			pos.z = 0;

			var rot = Quaternion.Euler (PlayerAttackCameraRotationMax);
			float y = PlayerAttackCameraRotationMax.y;
			if (pos.z >= 1.0f) {
				y = CameraRotationMaxWhenFar;
			} else if (pos.z <= -1.0f) {
				y = CameraRotationMinWhenFar;
			}
			rot = Quaternion.Euler (rot.eulerAngles.x, y, GetCameraRotationZForComboCount());

			var camera = BattleUtility.Instance.Battle3DCameraController;
			camera.SetFov( PlayerAttackCameraFov, cameraSpeed );
			camera.Move.Begin( pos + PlayerAttackCameraPositionMax, cameraSpeed );
			camera.Rotate.Begin( rot, cameraSpeed);
		}

		/// <summary>
		/// Roll grows linearly with the combo count of GetCombo(true) and is clamped. With the
		/// defaults, 10 hits give 5 degrees, and 50 hits give 25, capped to 20.
		/// </summary>
		private float GetCameraRotationZForComboCount()
		{
			float ret = BattleUtility.Instance.ComponentCache.GetCombo(true).ComboCount * CameraRotationZPerOneCombo;
			ret = (ret > CameraRotationZMaxForCombo) ? CameraRotationZMaxForCombo : ret;
			return ret;
		}

		private class StateFinish : StateBase<NormalAttackDirection>
		{
			public StateFinish()
				: base( "Finish" )
			{
			}

			/// <summary>
			/// Ends the direction through DirectionBase.Finish, which hides this object and fires
			/// OnFinished.
			/// </summary>
			public override void Enter( NormalAttackDirection owner )
			{
				base.Enter( owner );
				owner.Finish();
			}
		}
	}
}
