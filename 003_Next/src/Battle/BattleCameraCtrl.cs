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
		/// <summary>
		/// Runs a value of the camera (read by get, written by set) from where it is to an end over
		/// a duration.
		/// </summary>
		public class Tween<T>
		{
			private readonly System.Func<T> get;
			private readonly System.Action<T> set;
			private readonly System.Func<T, T, float, T> lerp;
			private T from;
			private T to;
			private float duration;
			private float time;

			public Tween(System.Func<T> get, System.Action<T> set, System.Func<T, T, float, T> lerp)
			{
				this.get = get;
				this.set = set;
				this.lerp = lerp;
			}

			public bool IsPlaying { get; private set; }

			public void Begin(T value, float duration)
			{
				from = get();
				to = value;
				this.duration = duration;
				time = 0f;
				IsPlaying = true;
				Update(0f);
			}

			/// <summary>Stops the tween; isMoveToEnd puts the value at the end first.</summary>
			public void Stop(bool isMoveToEnd)
			{
				if (IsPlaying && isMoveToEnd)
				{
					set(to);
				}
				IsPlaying = false;
			}

			public void Update(float deltaTime)
			{
				if (!IsPlaying)
				{
					return;
				}
				time += deltaTime;
				float rate = duration > 0f ? Mathf.Clamp01(time / duration) : 1f;
				set(lerp(from, to, rate));
				IsPlaying = rate < 1f;
			}
		}

		[SerializeField]
		private Camera[] RefCameras;

		[SerializeField]
		private Animation[] RefAnimations;

		private Tween<Vector3> move;
		private Tween<Quaternion> rotate;
		private Tween<float> fov;
		private string playingAnimation;
		private float animationSpeed = 1f;

		/// <summary>Moves the camera's local position to a point over a duration.</summary>
		public Tween<Vector3> Move
		{
			get { return move ?? (move = new Tween<Vector3>(() => transform.localPosition, value => transform.localPosition = value, Vector3.Lerp)); }
		}

		/// <summary>Turns the camera's local rotation to a rotation over a duration.</summary>
		public Tween<Quaternion> Rotate
		{
			get { return rotate ?? (rotate = new Tween<Quaternion>(() => transform.localRotation, value => transform.localRotation = value, Quaternion.Slerp)); }
		}

		/// <summary>Zooms every camera's field of view (the first camera's is where it starts).</summary>
		private Tween<float> Fov
		{
			get { return fov ?? (fov = new Tween<float>(() => GetCameras()[0].fieldOfView, SetCamerasFov, Mathf.Lerp)); }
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
			Fov.Begin(fov, duration);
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
			Fov.Update(deltaTime);
		}

		private void SetCamerasFov(float fov)
		{
			foreach (var camera in GetCameras())
			{
				camera.fieldOfView = fov;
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
