/*
 * Drives the challenge feature's button, badge and window from a three-entry achievement group
 * list. A single scene instance is reached through static entry points.
 * CheckChallengeAndStartAchievedEffect passes home-entry data to Check, which shows or hides the
 * button and badge and, the first time only, may start the achieved effect before calling OnDone.
 * Clicking the button fetches the list when none is cached, then opens the window. The window's
 * callback refreshes the cache and badge and reports cleared, unseen groups back to the server.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using UnityEngine;


namespace Next.Achievement.Challenge
{
	/// <summary>
	/// Challenge.
	/// 
	/// Please create "Challenge" object to the 1st position in child of "FixedCanvas" in "UI Root" in scene.
	/// 
	/// 挑戦機能
	/// シーンの "UI Root"中の"FixedCanvas" の中に、"Challenge"のオブジェクトを 1番目の子としてお願いします。
	/// </summary>
	/// 
	public partial class Challenge : MonoBehaviour
	{
		/// <summary>
		/// Set in Awake and cleared in OnDestroy only when it still points to this object; static
		/// members treat null as "no challenge UI in scene".
		/// </summary>
		private static Challenge instance;

		[SerializeField]
		private GameObject effect;

		[SerializeField]
		private UIChallengeWindow challengeWindow;

		[SerializeField]
		private UIChallengeAchieved challengeAchieved;

		[SerializeField]
		private GameObject challengeButton;

		[SerializeField]
		private GameObject challengeButtonBadge;

		[SerializeField]
		private GameObject windowRoot;

		[SerializeField]
		private GameObject achievedRoot;

		/// <summary>
		/// Cached group list; null means not loaded or hidden. Code indexes entries 0 to 2, so a
		/// list is stored only when it has at least three entries.
		/// </summary>
		private List<Model.AchievementGroup> achievementGroup = null;

		void Awake()
		{
			if (Challenge.instance != null)
			{
				// A second Challenge in the scene throws instead of replacing the first.
				throw new Exception("instance is not null !!!");
			}
			Challenge.instance = this;

			// Both stay hidden until Check or the window callback decides from server data.
			this.challengeButton.SetActive(false);
			this.challengeButtonBadge.SetActive(false);
		}

		private IEnumerator effectProcess;

		void OnDestroy()
		{
			if (this.effectProcess != null) { Utils.CoroutinesProcessor.Remove(this.effectProcess); }
			if (Challenge.instance == this) { Challenge.instance = null; }
		}

		/// <summary>
		/// "挑戦" ボタンを押した時のイベントハンドラーに登録してください。
		/// </summary>
		/// 
		public void OnClick_OpenChallengeWindow()
		{
			// With no cache a list request is sent; the window opens only on success with at least
			// three groups, so a short reply opens nothing.
			if (this.achievementGroup == null)
			{
				var listener = new Network.RequestHelper.Listeners.ChallengeGetList();
				listener.OnSucceeded = (res) =>
				{
					// Unity's == reports a destroyed component as null, so a reply arriving after
					// destruction is ignored.
					if (this == null) { return; }

					if (res.AchievementGroup != null && 3 <= res.AchievementGroup.Count)
					{
						this.achievementGroup = res.AchievementGroup;
						this.OpenChallengeWindow(this.achievementGroup);
					}
				};
				Network.RequestHelper.ChallengeGetList(listener, new Network.RequestOption.EnableFilter());
			}
			else
			{
				this.OpenChallengeWindow(this.achievementGroup);
			}
		}

		private void OpenChallengeWindow(List<Model.AchievementGroup> AchievementGroup)
		{
			this.windowRoot.SetActive(true);

			this.challengeWindow.Open(this.achievementGroup, (a) =>
				{
					if (this == null) { return; }

					if (a != null && 3 <= a.Count)
					{
						this.challengeButton.SetActive(true);

						this.achievementGroup = a;

						bool active = false;
						// The badge follows the first group, in order, whose reward is unclaimed
						// (RewardFlg 0): it lights if that group is cleared. Example: RewardFlg
						// 1,0,0 and ClearFlg 1,1,0 stop at the second group, which is cleared, so
						// the badge shows.
						for (int i = 1; i <= 3; ++i)
						{
							var info = this.achievementGroup[i - 1];
							if (info.RewardFlg == 0)
							{
								active = (0 != info.ClearFlg);
								break;
							}
						}
						this.challengeButtonBadge.SetActive(active);
						Challenge.PutShowFlg(Challenge.MakeAchievementGroupIdList(this.achievementGroup));
					}
					else
					{
						this.challengeButton.SetActive(false);
						this.challengeButtonBadge.SetActive(false);

						this.achievementGroup = null;
					}
				});

			// Deactivates windowRoot once the window no longer reports itself open.
			Utils.CoroutinesProcessor.Add(Challenge.DisableAfterClose(this.challengeWindow, this.windowRoot));
		}

		/// <summary>
		/// Gets a value indicating whether this instance is allowed.
		/// </summary>
		/// 
		public static bool IsAllowed
		{
			get
			{
				const string AllowedFlagName = "ACHIEVEMENT_GROUP_DISPLAY_BUTTON";
				var flg = Tables.ConstantProperty.Instance.OptionallyGetInt64(AllowedFlagName);
				// A missing or zero table value disables the feature.
				return (flg != null && 0 != flg);
			}
		}

		/// <summary>
		/// Set in Check's finally, so the effect can start only on the first Check, even if that
		/// call throws.
		/// </summary>
		private bool isCheckedEffect = false;

		private void Check(Network.HomeEnterAchievementGroupInfo ChallengeInfo, Action OnDone)
		{
			try
			{
				if (Challenge.IsAllowed && ChallengeInfo != null && ChallengeInfo.AchievementGroupFlg == Network.HomeEnterAchievementGroupInfo.ButtonState.Show &&
				    ChallengeInfo.AchievementGroup != null && 3 <= ChallengeInfo.AchievementGroup.Count)
				{
					this.challengeButton.SetActive(true);

					this.achievementGroup = ChallengeInfo.AchievementGroup;

					var achievementGroupId = 0L;
					var active = false;
					for (int i = 1; i <= 3; ++i)
					{
						var info = this.achievementGroup[i - 1];
						if (info.RewardFlg == 0)
						{
							active = (0 != info.ClearFlg);
							if (active)
							{
								// An Id is kept only when the first unclaimed group is cleared and
								// not yet shown; a nonzero Id then hands OnDone to the effect
								// instead of calling it here.
								if (info.ShowFlg == 0) { achievementGroupId = info.Id; }
							}
							break;
						}
					}
					this.challengeButtonBadge.SetActive(active);

					if (0 < achievementGroupId && !this.isCheckedEffect)
					{
						this.ShowEffect(Challenge.MakeAchievementGroupIdList(this.achievementGroup), OnDone);
					}
					else
					{
						OnDone();
					}
				}
				else
				{
					this.challengeButton.SetActive(false);
					this.challengeButtonBadge.SetActive(false);

					this.achievementGroup = null;

					OnDone();
				}
			}
			finally
			{
				this.isCheckedEffect = true;
			}
		}

		/// <summary>
		/// Lazy: yields Ids of cleared, unshown groups among the first three; the list needs at
		/// least three entries or indexing throws.
		/// </summary>
		private static IEnumerable<long> MakeAchievementGroupIdList(List<Model.AchievementGroup> AchievementGroup)
		{
			for (int i = 1; i <= 3; ++i)
			{
				var info = AchievementGroup[i - 1];
				if (info.ClearFlg != 0 && info.ShowFlg == 0)
				{
					yield return info.Id;
				}
			}
		}

		private void ShowEffect(IEnumerable<long> achievementGroupIdList, Action OnDone)
		{
			{
				var process = this.ProcessEffect(achievementGroupIdList, OnDone);
				Utils.CoroutinesProcessor.Add(process);
			}
		}

		private static void PutShowFlg(IEnumerable<long> achievementGroupIdList)
		{
			var builder = new StringBuilder();
			foreach (var id in achievementGroupIdList)
			{
				builder.Append(id).Append(',');
			}

			// Drops the trailing comma, e.g. ids 5 and 9 give "5,9," then "5,9"; with no ids the
			// builder is empty and no request is sent.
			if (1 < builder.Length)
			{
				builder.Remove(builder.Length - 1, 1);

				Network.RequestHelper.ChallengePutShowFlg(new Network.RequestHelper.Listeners.ChallengePutShowFlg(), builder.ToString());
			}
		}

		private static IEnumerator DisableAfterClose(UIPopupBase Window, GameObject Target)
		{
			if (Target == null) { yield break; }

			// Polls once per frame and stops early if Target is destroyed meanwhile.
			while (Window != null && Window.IsOpen())
			{
				yield return null;
				if (Target == null) { yield break; }
			}

			if (Target != null)
			{
				Target.SetActive(false);
			}
		}

        /// <summary>
        /// Challenges the and start achieved effect.
        /// </summary>
        /// <param name="ChallengeInfo">Challenge info.</param>
        /// <param name="OnDone">On done.</param>
        public static void CheckChallengeAndStartAchievedEffect(Network.HomeEnterAchievementGroupInfo ChallengeInfo, Action OnDone)
        {
            // OnDone still runs without an instance so the caller's sequence continues.
            if (Challenge.instance == null)
            {
                OnDone();
                return;
            }

            Challenge.instance.Check(ChallengeInfo, OnDone);
        }

        /// <summary>
        /// Determines whether this instance is challenge window open.
        /// </summary>
        /// <returns><c>true</c> if is challenge window open; otherwise, <c>false</c>.</returns>
        public static bool IsChallengeWindowOpen()
        {
            // Counts as open only if the popup reports open and its object is active in the
            // hierarchy.
            return (
                Challenge.instance != null &&
                Challenge.instance.challengeWindow != null &&
                Challenge.instance.challengeWindow.IsOpen() &&
                Challenge.instance.challengeWindow.gameObject.activeInHierarchy
            );
        }
	}
}
