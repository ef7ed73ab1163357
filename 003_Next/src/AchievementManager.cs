using System.Collections.Generic;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The achievement list: the user's achievements from the server with their master rows and
	/// reward rows; each row (AchivementItemCtrl) shows one and asks it to renew the list after a
	/// reward was taken.
	/// </summary>
	public class AchievementManager : MonoBehaviour, AchievementGetListListener.IEventListener
	{
		public List<Model.Achievement> AchievementList { get; private set; }

		private void Start()
		{
			renewList();
		}

		/// <summary>Fetches the user's achievements again.</summary>
		public void renewList()
		{
			RequestHelper.AchievementGetList(this, new RequestOption.EnableFilter());
		}

		public void OnAchievementGetList(AchievementGetListResponse response)
		{
			AchievementList = response.AchievementList;
		}

		public void OnAchievementGetListFailed(string errorCode)
		{
		}

		/// <summary>The text of a reward: what it gives and how many.</summary>
		public string RewardCaption(ParsedAchievementReward reward)
		{
			return MenuHelper.GetRewardItemText(MenuHelper.GetItemName(reward.Type), reward.Type, reward.Count);
		}
	}
}
