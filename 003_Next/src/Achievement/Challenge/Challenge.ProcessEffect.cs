using System;
using System.Collections;
using System.Collections.Generic;

namespace Next.Achievement.Challenge
{
	public partial class Challenge
	{
		/// <summary>
		/// The achieved effect: the effect and the achieved popup show until the popup is closed,
		/// then the shown groups are reported to the server and OnDone runs. A Challenge destroyed
		/// meanwhile ends it without reporting; OnDone still runs.
		/// </summary>
		private IEnumerator ProcessEffect(IEnumerable<long> achievementGroupIdList, Action OnDone)
		{
			var ids = new List<long>(achievementGroupIdList);
			var closed = false;
			this.achievedRoot.SetActive(true);
			this.effect.SetActive(true);
			this.challengeAchieved.Open(() => closed = true);
			while (!closed && this != null)
			{
				yield return null;
			}
			if (this != null)
			{
				this.effect.SetActive(false);
				this.achievedRoot.SetActive(false);
				Challenge.PutShowFlg(ids);
			}
			OnDone();
		}
	}
}
