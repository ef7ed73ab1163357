using UnityEngine;

namespace Next
{
	/// <summary>
	/// Plays the NGUI tweens of a view (those on its object and children) together: forward,
	/// reverse, from the start, stopped. The finished events hang on the tween that ends last.
	/// </summary>
	public class UiTweenContainer : MonoBehaviour
	{
		[SerializeField]
		private UITweener[] RefTweeners;

		private UITweener[] Tweeners
		{
			get
			{
				if (RefTweeners == null || RefTweeners.Length == 0)
				{
					RefTweeners = GetComponentsInChildren<UITweener>(true);
				}
				return RefTweeners;
			}
		}

		/// <summary>The tween that ends last; null without tweens.</summary>
		public UITweener GetLatestTweener()
		{
			UITweener last = null;
			foreach (var tweener in Tweeners)
			{
				if (last == null || last.delay + last.duration < tweener.delay + tweener.duration)
				{
					last = tweener;
				}
			}
			return last;
		}

		public void PlayForward()
		{
			foreach (var tweener in Tweeners)
			{
				tweener.PlayForward();
			}
		}

		public void PlayReverse()
		{
			foreach (var tweener in Tweeners)
			{
				tweener.PlayReverse();
			}
		}

		public void ResetToBeginning()
		{
			foreach (var tweener in Tweeners)
			{
				tweener.ResetToBeginning();
			}
		}

		public void Stop()
		{
			SetEnable(false);
		}

		/// <summary>Lets the tweens run (true) or holds them where they are (false).</summary>
		public void SetEnable(bool isEnable)
		{
			foreach (var tweener in Tweeners)
			{
				tweener.enabled = isEnable;
			}
		}

		public void SetDuration(float duration)
		{
			foreach (var tweener in Tweeners)
			{
				tweener.duration = duration;
			}
		}

		/// <summary>Makes callback the only finished event.</summary>
		public void SetOnFinishedEvent(EventDelegate.Callback callback)
		{
			var last = GetLatestTweener();
			if (last != null)
			{
				last.SetOnFinished(callback);
			}
		}

		public void AddOnFinishedEvent(EventDelegate.Callback callback)
		{
			var last = GetLatestTweener();
			if (last != null)
			{
				last.AddOnFinished(callback);
			}
		}
	}
}
