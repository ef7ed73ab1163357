using UnityEngine;

namespace Next
{
	/// <summary>
	/// The result row of the player's rank experience: from the rank and experience before the
	/// battle it counts up, over its duration, to those after it.
	/// </summary>
	public class UiBattleResultRewardExpEntry : MonoBehaviour
	{
		[SerializeField]
		private UILabel RefRank;

		[SerializeField]
		private UILabel RefExp;

		[SerializeField]
		private float duration = 1f;

		private long baseExp;
		private long nowExp;
		private float time = -1f;

		public long BaseRank { get; private set; }

		public long NowRank { get; private set; }

		public void Setup(long baseRank, long baseExp, long nowRank, long nowExp)
		{
			BaseRank = baseRank;
			NowRank = nowRank;
			this.baseExp = baseExp;
			this.nowExp = nowExp;
			ChildObjects.FindOrCreate(this, ref RefRank, "Rank");
			ChildObjects.FindOrCreate(this, ref RefExp, "Exp");
			RefRank.text = Localization.Format("Label_MenuCommon_UserRank", nowRank);
			time = 0f;
			Show(0f);
		}

		/// <summary>True once the count-up has reached the experience after the battle.</summary>
		public bool IsEndInterpolation()
		{
			return time < 0f || time >= duration;
		}

		protected void Update()
		{
			if (time < 0f || time >= duration)
			{
				return;
			}
			time += Time.deltaTime;
			Show(duration > 0f ? Mathf.Clamp01(time / duration) : 1f);
		}

		private void Show(float rate)
		{
			RefExp.text = ((long)Mathf.Lerp(baseExp, nowExp, rate)).ToString();
		}
	}
}
