/*
 * Builds and tears down the arena history list in the chat panel, and replays a record linked from
 * a chat message. ChatArenaHistory.UpdateList copies the loader's lists and matches each record to
 * its rank, unit form and quest by id. OnDisable destroys the items and drops the lists, so each
 * opening starts empty. After a Yes, ChatArenaPlayButton builds a minimal record and season from
 * the chat data and passes them to ArenaUtils.ArenaHistoryData.PlayHistory.
 */
namespace Next {
using UnityEngine;
using System.Collections.Generic;
using Model;
using Model.Master;
using Network;
using Bellero;
using static ArenaUtils;

public class ChatArenaHistory : MonoBehaviour {
	public const int HistoryListRange = 20;

	[SerializeField]
	private GameObject scrollView;

	[SerializeField]
	private UIGrid grid;

	[SerializeField]
	private GameObject refItem;

	private List<ArenaHistory> arenaHistoryList;
	private List<ParsedArenaRank> rankData;
	private List<ParsedCharacterForm> unitData;
	private List<ParsedCharacterSkill> characterSkillData;
	private List<ParsedArenaQuest> questData;
	private List<UIArenaHistoryItem> historyItemList = new List<UIArenaHistoryItem>();

	/// <summary>
	/// Shows the loaded records, newest first as the server lists them: one item a record, made
	/// from refItem under the grid.
	/// </summary>
	public void UpdateList(ArenaHistoryObjectDataLoader loader) {
		arenaHistoryList = loader.ArenaHistoryList;
		rankData = loader.RankData;
		unitData = loader.UnitData;
		questData = loader.QuestData;
		foreach (ArenaHistory history in arenaHistoryList) {
			GameObject item = NGUITools.AddChild(grid.gameObject, refItem);
			// An existing UIArenaHistoryItem on the copied refItem is reused; one is added only
			// when absent.
			UIArenaHistoryItem historyItem = item.GetComponent<UIArenaHistoryItem>() ?? item.AddComponent<UIArenaHistoryItem>();
			// Find returns null for an id with no match, so an item may receive a null rank, form
			// or quest.
			historyItem.Set(history, rankData.Find(x => x.Id == history.ArenaRankId), unitData.Find(x => x.Id == history.CharacterFormId), questData.Find(x => x.Id == history.ArenaQuestId));
			historyItemList.Add(historyItem);
		}
		// The grid is laid out once, after all children have been added.
		grid.Reposition();
	}

	private void OnDisable() {
		historyItemList.Clear();
		// Every child of the grid is destroyed, not only the items tracked in historyItemList.
		foreach (Transform child in this.grid.gameObject.transform) {
			Destroy(child.gameObject);
		};

		arenaHistoryList = null;
		rankData = null;
		unitData = null;
		characterSkillData = null;
		questData = null;
	}
}
}

namespace Next {
using UnityEngine;
using Model;

public class ChatArenaPlayButton : MonoBehaviour {
	private ChatData chatData;

	public void Set(ChatData chatData) {
		this.chatData = chatData;
	}

	public void OnArenaPlayButton() {
		if (chatData != null) {
			// The button does nothing until Set has supplied chat data.
			UIMessageBox.Instance.YesNo(string.Empty, "Label_Arena_History_Play", "Label_MessageBox_Yes", "Label_MessageBox_No", (UIMessageBox.Selected selected) => {
				if (selected == UIMessageBox.Selected.Yes) {
					ChatArena.ArenaBattleLoad = ChatArena.ChatArenaPlayButtonType.Chat;

					// The record carries only the sender as target user and the history id taken
					// from the message.
					ArenaHistory arenaHistory = new ArenaHistory();
					arenaHistory.TargetUserId = chatData.FromUserId;
					arenaHistory.Id = chatData.ArenaHistoryId.Value;
					// A fresh season object with only its Id set replaces HoldingArenaSeason. The
					// replay therefore uses the season stored in the message, not the current one.
					UniqueComponent<gv>.Instance.HoldingArenaSeason = new Model.Master.ParsedArenaSeason();
					UniqueComponent<gv>.Instance.HoldingArenaSeason.Id = chatData.ArenaSeasonId.Value;
					ArenaUtils.ArenaHistoryData.PlayHistory(arenaHistory);
				}
			});
		}
	}
}
}
