using UnityEngine;

namespace Next
{
	/// <summary>
	/// The battle's 3D camera: moves, turns and zooms over a duration (Move, Rotate, SetFov, run in
	/// Update on unscaled time) and plays the camera animations of the directions. Created by code
	/// it carries its own camera and animation.
	/// </summary>
	public class BattleCameraCtrl : MonoBehaviour
	{
		/// <summary>Moves the camera's local position to a point over a duration.</summary>
		public class MoveTween
		{
			private readonly Transform target;
			private Vector3 from;
			private Vector3 to;
			private float duration;
			private float time;

			public MoveTween(Transform target)
			{
				this.target = target;
			}

			public bool IsMoving { get; private set; }

			public void Begin(Vector3 position, float duration)
			{
				from = target.localPosition;
				to = position;
				this.duration = duration;
				time = 0f;
				IsMoving = true;
				Update(0f);
			}

			/// <summary>Stops the move; isMoveToEnd puts the camera at the end point first.</summary>
			public void Stop(bool isMoveToEnd)
			{
				if (IsMoving && isMoveToEnd)
				{
					target.localPosition = to;
				}
				IsMoving = false;
			}

			public void Update(float deltaTime)
			{
				if (!IsMoving)
				{
					return;
				}
				time += deltaTime;
				float rate = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
				target.localPosition = Vector3.Lerp(from, to, rate);
				IsMoving = rate < 1f;
			}
		}

		/// <summary>Turns the camera's local rotation to a rotation over a duration.</summary>
		public class RotateTween
		{
			private readonly Transform target;
			private Quaternion from;
			private Quaternion to;
			private float duration;
			private float time;

			public RotateTween(Transform target)
			{
				this.target = target;
			}

			public bool IsRotating { get; private set; }

			public void Begin(Quaternion rotation, float duration)
			{
				from = target.localRotation;
				to = rotation;
				this.duration = duration;
				time = 0f;
				IsRotating = true;
				Update(0f);
			}

			public void Update(float deltaTime)
			{
				if (!IsRotating)
				{
					return;
				}
				time += deltaTime;
				float rate = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
				target.localRotation = Quaternion.Slerp(from, to, rate);
				IsRotating = rate < 1f;
			}
		}

		[SerializeField]
		private Camera[] RefCameras;

		[SerializeField]
		private Animation[] RefAnimations;

		private MoveTween move;
		private RotateTween rotate;
		private float fovFrom;
		private float fovTo;
		private float fovDuration;
		private float fovTime = -1f;
		private string playingAnimation;
		private float animationSpeed = 1f;

		public MoveTween Move
		{
			get { return move ?? (move = new MoveTween(transform)); }
		}

		public RotateTween Rotate
		{
			get { return rotate ?? (rotate = new RotateTween(transform)); }
		}

		/// <summary>Speed of the playing camera animation (0 pauses it).</summary>
		public float AnimationSpeed
		{
			get { return animationSpeed; }
			set
			{
				animationSpeed = value;
				ApplyAnimationSpeed();
			}
		}

		public Camera[] GetCameras()
		{
			if (RefCameras == null || RefCameras.Length == 0)
			{
				var found = GetComponentsInChildren<Camera>();
				RefCameras = found.Length > 0 ? found : new[] { gameObject.AddComponent<Camera>() };
			}
			return RefCameras;
		}

		public Animation GetAnimation(int index)
		{
			if (RefAnimations == null || RefAnimations.Length == 0)
			{
				var found = GetComponentsInChildren<Animation>();
				RefAnimations = found.Length > 0 ? found : new[] { gameObject.AddComponent<Animation>() };
			}
			return RefAnimations[index];
		}

		/// <summary>Zooms every camera to fov over duration seconds.</summary>
		public void SetFov(float fov, float duration)
		{
			fovFrom = GetCameras()[0].fieldOfView;
			fovTo = fov;
			fovDuration = duration;
			fovTime = 0f;
			UpdateFov(0f);
		}

		public void AddAnimationClip(AnimationClip clip)
		{
			GetAnimation(0).AddClip(clip, clip.name);
		}

		public void PlayAnimation(string animationName)
		{
			playingAnimation = animationName;
			GetAnimation(0).Play(animationName);
			ApplyAnimationSpeed();
		}

		protected void Update()
		{
			float deltaTime = Time.unscaledDeltaTime;
			Move.Update(deltaTime);
			Rotate.Update(deltaTime);
			UpdateFov(deltaTime);
		}

		private void UpdateFov(float deltaTime)
		{
			if (fovTime < 0f)
			{
				return;
			}
			fovTime += deltaTime;
			float rate = fovDuration > 0f ? Mathf.Clamp01(fovTime / fovDuration) : 1f;
			foreach (var camera in GetCameras())
			{
				camera.fieldOfView = Mathf.Lerp(fovFrom, fovTo, rate);
			}
			if (rate >= 1f)
			{
				fovTime = -1f;
			}
		}

		private void ApplyAnimationSpeed()
		{
			var state = playingAnimation != null ? GetAnimation(0)[playingAnimation] : null;
			if (state != null)
			{
				state.speed = animationSpeed;
			}
		}
	}
}
