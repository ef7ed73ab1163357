/*
 * Shows quest ranking rewards one popup at a time using two queues. Ranking ids passed to the
 * public Open are each sent to the server as a take-reward request, and the reward ids in each
 * response are queued and shown one by one once their master data loads. The private Open picks
 * the next step, draining pending reward ids before requesting another ranking. Close calls it
 * again, so each dismissal moves the sequence on, and when both queues are empty the stored
 * callback runs.
 */
using static Constant;
using Next.Quest.Data;
using Network;
using System.Collections.Generic;
using Model.Master;
using UnityEngine;
using GlobalUI = gv;

namespace Next
{
	public partial class UIQuestRankingRewardWindow : Next.UIPopupBase, TakeQuestRankingRewardListener.IEventListener
	{
		public static UIQuestRankingRewardWindow Instance { get; private set; }

		[SerializeField]
		private UIQuestRankingRewardItem questRankingReward = null;

		[SerializeField]
		private UILabel messageLabel = null;

		override public void Setup()
		{
			UIQuestRankingRewardWindow.Instance = this.GetComponent<UIQuestRankingRewardWindow>();
			this.immortal();
		}
		
		// 表示キュー
		Queue<string> rankingIdQueue = new Queue<string>();
		Queue<long> rewardIdQueue = new Queue<long>();
		System.Action onEndDisplay;

		/** アリーナリザルト報酬いっきとり */
		public void Open(List<long> rankingIdList, System.Action onEndDisplay = null)
		{
			// Each call replaces any earlier callback.
			this.onEndDisplay = onEndDisplay;
			
			rankingIdList.ForEach((rankingId)=> {
				// Ids are kept as strings because the take-reward request takes a string id.
				rankingIdQueue.Enqueue(rankingId.ToString());
			});

			Open();
		}

		private void Open()
		{
			// Pending rewards go before new ranking requests, so one response's rewards are all
			// shown first.
			if(rewardIdQueue.Count > 0)
			{	//報酬データ取得のAPIで引っかかったものは表示
				// The filter stays up while master data loads and is hidden in the load completion
				// handler.
				UniqueComponent<GlobalUI>.Instance.GlobalFilter.Show();
				long rewardMasterId = rewardIdQueue.Dequeue();

				List<long> findIdList = new List<long>();
				findIdList.Add(rewardMasterId);

				RankingRewardMasterDataLoader.LoadStart(findIdList, (datalist =>
				{
					OnQuestRankingRewardDetailDataLoadComplete(datalist);
				}));
			}

			else if(rankingIdQueue.Count > 0)
			{	//引っかかったら報酬データ取得
				var rankingId = rankingIdQueue.Dequeue();
				// The response arrives in OnTakeQuestRankingReward, which queues its reward ids
				// and re-enters Open.
				RequestHelper.TakeQuestRankingReward(this, rankingId.ToString(), new RequestOption.EnableFilter());
				Sound.PlaySE ("SE_UI_GetReward_ArenaRanking");
			}

			//終わったら終わり
			else if(onEndDisplay != null)
			{
				onEndDisplay();
			}
		}

		public void Close() {
			this.PopupClose();
			// Reopening here shows the next queued reward, sends the next ranking request, or ends
			// the sequence.
			Open();
		}

		public void OnTakeQuestRankingReward(TakeQuestRankingRewardResponse response) {
			response.QuestRankingRewardList.ForEach((rewardId)=> {
				rewardIdQueue.Enqueue(rewardId);
			});
			Open();
		}

		public void OnTakeQuestRankingRewardFailed(string errorCode)
		{
		}

		public void OnQuestRankingRewardDetailDataLoadComplete(List<QuestRankingRewardData> rewardDatalist)
		{
			UniqueComponent<GlobalUI>.Instance.GlobalFilter.Hide();
			UpdateReward(rewardDatalist);
			// The popup opens only after the reward data has loaded.
			this.PopupOpen();
		}

		private void UpdateRewardName(ParsedQuestRankingReward reward)
		{
			var message = string.Empty;
			switch((Constant.Quest.RankingRewardType)reward.RewardType)
			{
				case Constant.Quest.RankingRewardType.LastRank:
				{
					// TopRankNo 3 with BottomRankNo 3 uses the single-rank label; 1 with 10 uses
					// the range label with both numbers.
					if(reward.TopRankNo == reward.BottomRankNo)
					{
						message = string.Format(Localization.Get("Label_Arena_Get_RankingReward_Single"), reward.TopRankNo );
					}
					else
					{
						message = string.Format(Localization.Get("Label_Arena_Get_RankingReward"), reward.TopRankNo, reward.BottomRankNo );
					}
				}
				break;
				
				case Constant.Quest.RankingRewardType.MiddleRank:
				{
					if(reward.TopRankNo == reward.BottomRankNo)
					{
						message = string.Format(Localization.Get("Label_Arena_Get_RankingReward_Single"), reward.TopRankNo );
					}
					else
					{
						message = string.Format(Localization.Get("Label_Arena_Get_RankingReward"), reward.TopRankNo, reward.BottomRankNo );
					}
				}
				break;
			}

			// Any reward type not handled above leaves the label empty.
			messageLabel.text = message;
		}

		public void OnClickClose()
		{
			this.Close();
		}

		override public void OnBackButtonPressed()
		{
			this.OnClickClose();
		}
	}
}
