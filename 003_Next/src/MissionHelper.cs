using System;
using System.Collections.Generic;
using Model;
using Network;

namespace Next
{
	/// <summary>
	/// Gathers the quest missions of a scene for the battle-end request. Which of them the battle
	/// cleared is judged by the server from the figures the same request carries (clear time,
	/// combo, damage taken, data drains, finishes), so each goes with its clear flag unset.
	/// </summary>
	public static class MissionHelper
	{
		private class MissionListener : IGetQuestMissionListListener
		{
			public Action<List<Model.Master.QuestMission>> OnGot;

			public void OnGetQuestMissionList(List<Model.Master.QuestMission> list)
			{
				OnGot(list);
			}
		}

		/// <summary>Fills gv.QuestMissionClearList with the scene's missions, then calls onFinished.</summary>
		public static void AnalysisMultiBattle(long questSceneId, long clearTime, int hitCount, int takeDamage, int dataDrainCount, List<MultiBattleEndBattleFinishInfo> finishInfoList, Action onFinished)
		{
			var listener = new MissionListener();
			listener.OnGot = missions =>
			{
				UniqueComponent<gv>.Instance.QuestMissionClearList = missions.ConvertAll(mission => new QuestState.QuestScene.QuestMission { questMissionId = long.Parse(mission.Id) });
				onFinished();
			};
			RequestHelper.GetQuestMissionListByQuestSceneId(listener, new List<string> { questSceneId.ToString() });
		}
	}
}
