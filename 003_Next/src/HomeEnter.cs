/*
 * Fetches home-enter data from the server on a timer and, when a response arrives, shows the
 * popups it calls for in order. Update counts down only after the lock button is done, and Load
 * sends a request unless one is already in progress. Showing waits for notices, the web view and a
 * tutorial. It then runs the challenge effect, the gift and information displays, ranking rewards,
 * and finally either a gasha retry or a treasure check before clearing busy.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using GPGS;

namespace Next
{
	public class HomeEnter : MonoBehaviour, Network .HomeEnterListener .IEventListener
	{
		[SerializeField] private HomeGift giftObject = default(HomeGift);
		[SerializeField] private HomeInformation informationObject = default(HomeInformation);

		[SerializeField]	private UILockedFeature lockButton;

		/// <summary>
		/// True from Load until Showing ends or the request fails. It blocks overlapping requests
		/// while popups are still on screen.
		/// </summary>
		private bool busy;
		/// <summary>
		/// Seconds between automatic reloads.
		/// </summary>
		private readonly float updateSpan = 300f;
		/// <summary>
		/// Starts at 0, so the first Update after the lock button is done makes it negative and
		/// loads at once. After that it reloads every 300 seconds.
		/// </summary>
		private float updateTime;

		void Awake()
		{
			updateTime = 0f;
		}

		void Start()
		{
			updateTime = 0f;
		}

		void Update()
		{
			if (UniqueComponent<gv>.Instance == null) {
				return;
			}

			if (!lockButton.IsDone) {
				return;
			}

			updateTime -= Time.deltaTime;

			if (updateTime < 0f)
			{
				updateTime = updateSpan;

				// If busy is set, Load returns without a request, yet the timer has already reset,
				// so the next automatic try comes a full span later.
				Load();
			}
		}

		public void Load()
		{
			if (busy) {
				return;
			}

			busy = true;

			Network.RequestHelper.HomeEnter(this);
		}

		/// <summary>
		/// The first-bootup achievement is unlocked on every response, and the tutorial-clear
		/// achievement only while at the final tutorial status.
		/// </summary>
		public void OnHomeEnter(Network.HomeEnterResponse response)
		{
			// はじめてのおつかい
			gpgsPlugin.Achievement.unlockFirstBootUp();
			
			// チュートリアルクリア
			if (UniqueComponent<gv>.Instance.UserData.TutorialStatus == (long)UserInfo.TutorialStatusCode.FINAL_TUTORIAL)
			{
				gpgsPlugin.Achievement.unlockClearTutorial();
			}
			
			StartCoroutine(Showing(response));
		}

		private IEnumerator Showing(Network.HomeEnterResponse response)
		{
			while (PopupNotice.IsShown)
			{
				yield return null;
			}

			while (UIWebViewWindow.Instance.IsOpen())
			{
				yield return null;
			}

			while (!Tutorial.HomeToSingleQuestChoiceTutorial._IsDone)
			{
				yield return null;
			}

			// When this check fails, no popups are shown, but busy is still cleared below.
			if (!UnlockFeature.IsFeatureUnlocked && !UnlockFeature.IsNavigating && Tutorial.IntroductionTutorial.IsFinished)
			{
				{
					bool wait = true;

					// Waits for the callback, then for any challenge window to close, before
					// showing the gift box.
					Achievement.Challenge.Challenge.CheckChallengeAndStartAchievedEffect(UniqueComponent<gv>.Instance.HomeEnterAchievementGroupInfo, () =>
                    {
						wait = false;
					});

					while (wait)
					{
						yield return null;
					}
				}

				while (Achievement.Challenge.Challenge.IsChallengeWindowOpen())
				{
					yield return null;
				}
			
				// The gift entry is shown only when the response marks the gift box as active.
				if (response.IsGiftBoxActive)
				{
					giftObject.Show();
				}
	
				informationObject.Show();

				// Opens the ranking reward window only for a non-empty list, and waits until it
				// reports closed.
				if (response.QuestRewardRankingList != null &&
				    response.QuestRewardRankingList.Count > 0)
				{
					bool wait = true;
					
					UIQuestRankingRewardWindow.Instance.Open(response.QuestRewardRankingList,
					                                         () => { wait = false; });

					while (wait)
					{
						yield return null;
					}
				}
				
				// A pending gasha retry takes priority. Openable treasure is checked only when
				// there is no retry.
				if (UniqueComponent<gv>.Instance.DecideRetryGashaInfoList != null &&
				    UniqueComponent<gv>.Instance.DecideRetryGashaInfoList.Count > 0)
				{
					GashaUtils.DecideRetryGasha();
				}
				else
				{
					ItemBoxUtils.CheckOpenableTreasure();
				}
			}

			busy = false;
		}

		/// <summary>
		/// Clears busy but does not touch the timer, so the next automatic try waits for the rest
		/// of the current span.
		/// </summary>
		public void OnHomeEnterFailed(string errorCode)
		{
			busy = false;
		}
	}
}
