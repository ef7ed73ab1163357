/*
 * LoadObjectData builds a loader holding the two callbacks and either completes at once or asks
 * the server for the held season's history, with the loader as listener. The response keeps only
 * the first records, then asks for the rank, character-form and arena-quest masters those records
 * name and hands the loader to complete once all three lists are in. A failed history request
 * passes its error code to failed instead, and complete is not called.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Bellero;
using Model;
using Model.Master;
using Network;

namespace Next
{
	/// <summary>
	/// Loads what the arena history list shows: the player's battle records of the held season
	/// and the masters they name (ranks, character forms, arena quests). With no season held there
	/// is no record to show.
	/// </summary>
	public class ArenaHistoryObjectDataLoader : ArenaGetHistoryListListener.IEventListener
	{
		private Action<ArenaHistoryObjectDataLoader> complete;
		private Action<string> failed;

		public List<ArenaHistory> ArenaHistoryList { get; private set; } = new List<ArenaHistory>();
		public List<ParsedArenaRank> RankData { get; private set; } = new List<ParsedArenaRank>();
		public List<ParsedCharacterForm> UnitData { get; private set; } = new List<ParsedCharacterForm>();
		public List<ParsedArenaQuest> QuestData { get; private set; } = new List<ParsedArenaQuest>();

		public static void LoadObjectData(Action<ArenaHistoryObjectDataLoader> complete, Action<string> failed)
		{
			var loader = new ArenaHistoryObjectDataLoader { complete = complete, failed = failed };
			var season = UniqueComponent<gv>.Instance.HoldingArenaSeason;
			// With no season held, complete gets the loader with its empty lists and no request is
			// made.
			if (season == null)
			{
				complete(loader);
				return;
			}
			RequestHelper.ArenaGetHistoryList(loader, season.Id.ToString());
		}

		public void OnArenaGetHistoryList(ArenaGetHistoryListResponse response)
		{
			// Only the first HistoryListRange records are kept, so the masters asked for below
			// cover just those.
			ArenaHistoryList = response.ArenaHistoryList.Take(ChatArenaHistory.HistoryListRange).ToList();
			// Distinct asks once for a rank shared by many records, e.g. rank ids 3, 3, 8 become
			// [3, 8].
			var fetchRanks = Promisify.Fetch<ParsedArenaRank>(onGot => RequestHelper.GetParsedArenaRankListVer2(new RequestHelper.Listeners.ArenaRank(onGot), ArenaHistoryList.Select(x => x.ArenaRankId).Distinct().ToList()));
			var fetchUnits = Promisify.Fetch<ParsedCharacterForm>(onGot => RequestHelper.GetParsedCharacterFormListVer2(new RequestHelper.Listeners.CharacterForm(onGot), ArenaHistoryList.Select(x => x.CharacterFormId).Distinct().ToList()));
			var fetchQuests = Promisify.Fetch<ParsedArenaQuest>(onGot => RequestHelper.GetParsedArenaQuestListVer2(new RequestHelper.Listeners.ArenaQuest(onGot), ArenaHistoryList.Select(x => x.ArenaQuestId).Distinct().ToList()));
			// Nesting the Thens means complete runs only when ranks, units and quests are all
			// there; the three lists are set together just before it.
			fetchRanks.Then(ranks => fetchUnits.Then(units => fetchQuests.Then(quests =>
			{
				RankData = ranks;
				UnitData = units;
				QuestData = quests;
				complete(this);
			})));
		}

		public void OnArenaGetHistoryListFailed(string errorCode)
		{
			failed(errorCode);
		}
	}
}
