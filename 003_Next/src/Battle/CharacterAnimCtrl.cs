/*
 * Runs one model's Animator at the speed its character's time should run. Each frame, Update sets
 * the Animator's speed to the time-control group's scale times the local scale, or to zero while
 * paused. Play and PlayNormalizedTime clear the pause and start a state on layer 0. A positive
 * delay makes Play wait in a coroutine that counts the delay down in that same scaled time.
 */
using System.Collections;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// 戦闘キャラクターのモデルのアニメーション制御(CharacterCtrl.AnimCtrl). It stands on the
	/// model with its Animator and plays at the character's time scale.
	/// </summary>
	public class CharacterAnimCtrl : MonoBehaviour
	{
		[SerializeField]
		private Animator RefAnimator;

		/// <summary>
		/// Set by Pause and cleared by each Play. While it is set, Update keeps the speed at zero
		/// every frame, so the pause outlasts the frame.
		/// </summary>
		private bool isPause;

		public Animator MyAnimator
		{
			get
			{
				// The serialized reference wins. Otherwise the Animator on this object is found or
				// added and kept for later calls.
				if (RefAnimator == null)
				{
					RefAnimator = GetComponent<Animator>() ?? gameObject.AddComponent<Animator>();
				}
				return RefAnimator;
			}
		}

		public RuntimeAnimatorController Controller
		{
			get { return MyAnimator.runtimeAnimatorController; }
			set { MyAnimator.runtimeAnimatorController = value; }
		}

		/// <summary>モデルのアニメーションイベントの受け手</summary>
		public AnimationEventReceiver EventReceiver
		{
			get { return GetComponent<AnimationEventReceiver>(); }
		}

		/// <summary>ダメージモーションを再生しない</summary>
		public bool IgnoreDamageMotion { get; set; }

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
			// Without a TimeCtrl the group scale counts as 1. Example: a group scale of 0.5 and a
			// local scale of 2 give an Animator speed of 1.
			float scale = TimeCtrl.Instance != null ? TimeCtrl.GetTimeScale(TimeScaleGroup) : 1f;
			MyAnimator.speed = isPause ? 0f : scale * LocalTimeScale.Scale;
		}

		/// <summary>再生する(delay 秒後, in the character's time)</summary>
		public void Play(string animationName, float delay = 0f)
		{
			if (0f < delay)
			{
				StartCoroutine(PlayDelayed(animationName, delay));
				return;
			}
			isPause = false;
			MyAnimator.Play(animationName, 0, 0f);
		}

		private IEnumerator PlayDelayed(string animationName, float delay)
		{
			while (0f < delay)
			{
				delay -= (TimeCtrl.Instance != null ? TimeCtrl.GetDeltaTime(TimeScaleGroup) : Time.deltaTime) * LocalTimeScale.Scale;
				yield return null;
			}
			Play(animationName);
		}

		public void PlayNormalizedTime(string animationName, float normalizedTime)
		{
			isPause = false;
			MyAnimator.Play(animationName, 0, normalizedTime);
		}

		/// <summary>今のポーズで止める(次の Play まで)</summary>
		public void Pause()
		{
			isPause = true;
			MyAnimator.speed = 0f;
		}

		public bool IsCurrentAnimationName(string animationName)
		{
			return MyAnimator.GetCurrentAnimatorStateInfo(0).IsName(animationName);
		}
	}
}
