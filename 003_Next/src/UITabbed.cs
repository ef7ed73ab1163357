/*
 * Makes a tab button slide by SelectAddPosition over 0.05 s when its toggle becomes selected and
 * slide back when deselected, through a TweenPosition added in Awake. If a UILockedFeature is
 * attached, the toggle starts disabled with its active sprite hidden. It is only re-enabled once
 * the lock reports IsDone and is not locked. Start can fire the button's click event for a tab
 * that starts selected.
 */
using System.Collections;
using UnityEngine;

namespace Next
{
	public class UITabbed : MonoBehaviour
	{
		[SerializeField] bool AutoClickEventExecute;
		[SerializeField] Vector3 SelectAddPosition;

		UIButton targetButton;
		UIToggle targetToggle;

		TweenPosition tween;
		UILockedFeature lockButton;

		void Awake()
		{
			this.targetButton = this.GetComponent<UIButton>();
			this.targetToggle = this.GetComponent<UIToggle>();
			this.tween = this.gameObject.AddComponent<TweenPosition>();

			this.tween.from = this.transform.localPosition;
			this.tween.to = this.transform.localPosition + this.SelectAddPosition;
			this.tween.value = this.tween.from;
			this.tween.duration = 0.05f;

			this.lockButton = this.GetComponent<UILockedFeature>();
			if (this.lockButton != null)
			{
				// The toggle stays unusable until tabbedBoot learns the lock state.
				this.targetToggle.enabled = false;
				this.targetToggle.activeSprite.alpha = 0f;
			}

			EventDelegate.Add(this.targetToggle.onChange, new EventDelegate(this.OnChangeToggle));
		}

		void Start()
		{
			if (this.targetToggle.value && AutoClickEventExecute)
				EventDelegate.Execute(this.targetButton.onClick);

			StartCoroutine(this.tabbedBoot());
		}

		private IEnumerator tabbedBoot()
		{
			if (this.lockButton == null) yield break;

			// Polls once per frame until the lock feature finishes its check.
			while (!this.lockButton.IsDone)
				yield return null;
			this.targetToggle.enabled = !this.lockButton.IsLocked;
		}

		public void OnChangeToggle()
		{
			if (this.targetToggle.value)
			{
				this.tween.PlayForward();
			}
			else
			{
				this.tween.PlayReverse();
			}
		}
	}
}
