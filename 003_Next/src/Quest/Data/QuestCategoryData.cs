using System.Collections.Generic;
using Model.Master;

namespace Next.Quest.Data
{
	/// <summary>A quest category of the quest screen with the orders (quests) it holds.</summary>
	public class QuestCategoryData
	{
		public ParsedQuestCategory QuestCategory { get; set; }

		public List<QuestOrderData> OrderList { get; set; } = new List<QuestOrderData>();
	}

	/// <summary>One quest of a category: its master row and the user's state of it.</summary>
	public class QuestOrderData
	{
		public ParsedQuest Quest { get; set; }

		public Model.QuestState State { get; set; }

		/// <summary>A key quest, opened with key items.</summary>
		public bool IsKey()
		{
			return Quest.KeyItemId > 0;
		}

		/// <summary>Locked until opened; a quest without a state is locked.</summary>
		public bool IsLocked()
		{
			return State == null || State.IsLocked != 0;
		}

		/// <summary>The quest or one of its scenes is new to the user.</summary>
		public bool IsExistNewPart()
		{
			return State != null && (State.IsNew == 1 || State.QuestSceneList.Exists(x => x.IsNew == 1));
		}

		/// <summary>A multi quest, played in rooms.</summary>
		public bool IsRoom()
		{
			return Quest.Category == (long)Constant.Quest.Category.Multi || Quest.Category == (long)Constant.Quest.Category.MultiRequest;
		}
	}
}
