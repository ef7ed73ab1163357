/*
 * Plays the title tap effect. PlayEffect starts a camera animation, particle systems and tweeners
 * together. Update then watches the first animator layer until it finishes, and runs the stored
 * callback once.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	public class TitleEffectController : MyMonoBehaviour
	{
		[SerializeField]
		private Animator cameraAnimator;

		[SerializeField]
		private List<ParticleSystem> playAfterTapEffects;

		[SerializeField]
		private List<UITweener> playAfterTapTweener;

		private Action onFinishAnimation;

		/// <summary>
		/// The tweeners stay disabled from startup until PlayEffect runs them forward.
		/// </summary>
		private void Awake()
		{
			foreach (UITweener tweener in this.playAfterTapTweener)
			{
				tweener.enabled = false;
			}
		}

		private void Update()
		{
			if (this.cameraAnimator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f && this.cameraAnimator.enabled)
			{
				if (this.onFinishAnimation != null)
				{
					this.onFinishAnimation();
				}
				// Disabling the animator stops this check from firing the callback again, and lets
				// PlayEffect run once more.
				this.cameraAnimator.enabled = false;
			}
		}

		public void PlayEffect(Action onFinishAnimation)
		{
			// Ignored while the animator is enabled, so a second tap during the animation neither
			// restarts it nor replaces the callback.
			if (this.cameraAnimator.enabled)
			{
				return;
			}
			this.onFinishAnimation = onFinishAnimation;
			this.cameraAnimator.enabled = true;
			this.cameraAnimator.Play("cam_title_00", 0, 0f);
			foreach (ParticleSystem particleSystem in this.playAfterTapEffects)
			{
				particleSystem.Play();
			}
			foreach (UITweener tweener in this.playAfterTapTweener)
			{
				tweener.PlayForward();
			}
		}
	}
}
