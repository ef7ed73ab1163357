using System.Collections.Generic;
using UnityEngine;

namespace Next
{
	/// <summary>Fades (blinks, as a ping-pong) the alpha of every widget in rectList together.</summary>
	public class TweenAlphaInChildren : UITweener
	{
		public float from = 1f;
		public float to = 0f;
		public List<UIRect> rectList = new List<UIRect>();

		protected override void OnUpdate(float factor, bool isFinished)
		{
			float alpha = Mathf.Lerp(from, to, factor);
			foreach (var rect in rectList)
			{
				if (rect != null)
				{
					rect.alpha = alpha;
				}
			}
		}
	}
}
