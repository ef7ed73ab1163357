using System;
using System.Collections.Generic;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// Keeps the user's quest states (from the local store) for the quest screens: Setup reads them
	/// again; then new quests of a category and the rankings open now can be asked.
	/// </summary>
	public class QuestUpdater : MonoBehaviour, IGetQuestStateListListner
	{
		public static QuestUpdater Instance { get; private set; }

		public List<Model.QuestState> QuestStateList { get; private set; }

		private Action onSucceeded;

		private void Awake()
		{
			Instance = this;
		}

		private void OnDestroy()
		{
			if (Instance == this)
			{
				Instance = null;
			}
		}

		/// <summary>Reads the quest states; onSucceeded runs once they are there (onFailed has no case here).</summary>
		public void Setup(Action onSucceeded, Action onFailed)
		{
			this.onSucceeded = onSucceeded;
			RequestHelper.GetQuestStateList(this);
		}

		public void OnGetQuestStateList(List<Model.QuestState> list)
		{
			QuestStateList = list;
			if (onSucceeded != null)
			{
				onSucceeded();
			}
		}

		public bool IsExistNewQuest(Constant.Quest.Category category)
		{
			return QuestStateList != null && QuestStateList.Exists(x => x.Category == (long)category && x.IsNew == 1);
		}

		/// <summary>A ranking is open from its start until its end (server time).</summary>
		public bool IsOpendRankingQuest(ParsedQuestRanking ranking)
		{
			var now = UniqueComponent<gv>.Instance.Now.DateTimeNow;
			return ModelsUtil.ModelsHelper.ToDateTime(ranking.StartDate) <= now && now < ranking.EndDateAsDateTime;
		}
	}
}
