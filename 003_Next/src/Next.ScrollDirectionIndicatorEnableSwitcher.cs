/*
 * Each frame, while the scroll bar is visible, this shows the previous indicator unless the bar is
 * at 0 and the next indicator unless it is at 1. It also moves the bar on request. A reactivated
 * indicator takes the other's tween factor so both animate in step.
 */
namespace Next
{
	using UnityEngine;

	[RequireComponent(typeof(UIScrollBar))]
	public class ScrollDirectionIndicatorEnableSwitcher : MonoBehaviour
	{
		[SerializeField] private TweenPosition refIndicatorNext;
		[SerializeField] private TweenPosition refIndicatorPrevious;

		private UIScrollBar refScrollBar;

		[SerializeField] private float moveScrollBarValuePerSecond = 1.0f;

		/// <summary>
		/// At zero alpha, Update leaves both indicators as they are.
		/// </summary>
		private bool isScrollBarEnable { get { return 0.0f != refScrollBar.alpha; } }

		void Awake()
		{
			refScrollBar = GetComponent<UIScrollBar>();

			SetTweenEnableWithSyncAnother(false, refIndicatorPrevious, refIndicatorNext);
			SetTweenEnableWithSyncAnother(false, refIndicatorNext, refIndicatorPrevious);
		}

		void Update()
		{
			UpdateIndicatorEnable();
		}

		private void UpdateIndicatorEnable()
		{
			if (!isScrollBarEnable)
				return;

			if (0.0f == refScrollBar.value)
			{
				SetTweenEnableWithSyncAnother(false, refIndicatorPrevious, refIndicatorNext);
			}
			else
			{
				SetTweenEnableWithSyncAnother(true, refIndicatorPrevious, refIndicatorNext);
			}

			if (1.0f == refScrollBar.value)
			{
				SetTweenEnableWithSyncAnother(false, refIndicatorNext, refIndicatorPrevious);
			}
			else
			{
				SetTweenEnableWithSyncAnother(true, refIndicatorNext, refIndicatorPrevious);
			}
		}

		private void SetTweenEnableWithSyncAnother(bool Enable, TweenPosition Tweener, TweenPosition AnotherTweener)
		{
			// Returning early when nothing changes keeps the tween factor from being resynced
			// every frame.
			if (Tweener.gameObject.activeSelf == Enable)
				return;

			Tweener.gameObject.SetActive(Enable);

			if (Enable)
				Tweener.tweenFactor = AnotherTweener.tweenFactor;
		}

		public void ScrollNext()
		{
			// The step is scaled by deltaTime, so at rate 1 and 0.02 s per frame the bar moves
			// 0.02.
			refScrollBar.value += moveScrollBarValuePerSecond * Time.deltaTime;

			if (refScrollBar.value > 1.0f)
				refScrollBar.value = 1.0f;
		}

		public void ScrollPrevious()
		{
			refScrollBar.value -= moveScrollBarValuePerSecond * Time.deltaTime;

			if (refScrollBar.value < 0.0f)
				refScrollBar.value = 0.0f;
		}
	}
}
