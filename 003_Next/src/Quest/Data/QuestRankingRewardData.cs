using System.Collections.Generic;
using Model.Master;

namespace Next.Quest.Data
{
	/// <summary>
	/// One quest ranking reward: its row, the rank category it is for, and what it gives (a
	/// detail a thing, with the master row that names it).
	/// </summary>
	public class QuestRankingRewardData
	{
		public ParsedQuestRankingReward Reward;
		public ParsedQuestRankingRankCategory RankCategory;
		public readonly List<Detail> DetailList = new List<Detail>();

		public class Detail
		{
			public ParsedQuestRankingRewardDetail RewardDetail;

			/// <summary>The item row of an item, or of the item that stands for gold, currency, points, pieces or a title.</summary>
			public ParsedItem Item;
			public ParsedEquipment Equipment;
			public ParsedEquipmentOption EquipmentOption;
			public ParsedCharacterForm CharacterForm;
			public List<ParsedCharacterSkill> CharacterSkillList;
			public ParsedTitle Title;
			public ParsedChatStamp ChatStamp;
			public ParsedEventPoint EventPoint;

			/// <summary>The name of what the detail gives (empty when its master row is missing).</summary>
			public string Name;
		}
	}
}
