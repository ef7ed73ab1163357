using Model;
using Model.Master;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// One arena battle record in the history list: the opponent (the arena quest's party for a
	/// battle against the computer), its rank and level, its leading unit, attack or defence; its
	/// chat button posts the record.
	/// </summary>
	public class UIArenaHistoryItem : MonoBehaviour
	{
		[SerializeField]
		private UILabel refName;

		[SerializeField]
		private UILabel refRank;

		[SerializeField]
		private UILabel refResult;

		[SerializeField]
		private UILabel refUnit;

		public ArenaHistory ArenaHistory { get; private set; }

		public void Set(ArenaHistory arenaHistory, ParsedArenaRank rank, ParsedCharacterForm unit, ParsedArenaQuest quest)
		{
			ChildObjects.FindOrCreate(this, ref refName, "Name");
			ChildObjects.FindOrCreate(this, ref refRank, "Rank");
			ChildObjects.FindOrCreate(this, ref refResult, "Result");
			ChildObjects.FindOrCreate(this, ref refUnit, "Unit");
			var button = GetComponentInChildren<ChatArenaButton>(true);
			if (button == null)
			{
				gameObject.AddComponent<ChatArenaButton>();
			}
			ChatArena.SetChatArenaButton(gameObject, arenaHistory, quest);
			ArenaHistory = arenaHistory;

			refName.text = arenaHistory.Name;
			refRank.text = (rank != null ? rank.Name : string.Empty) + " Lv." + arenaHistory.Level;
			refResult.text = Localization.Get(arenaHistory.Type == 0 ? "Label_ChatArenaHistory_Attack" : "Label_ChatArenaHistory_Defense");
			refUnit.text = unit != null ? unit.Name : string.Empty;
		}
	}
}
