using System.Collections;
using System.Collections.Generic;
using Bellero;
using Model.Master;
using Network;
using UnityEngine;

namespace Next
{
	/// <summary>
	/// The score of the battle being played: clear time (counted while a wave is fought), hits,
	/// chains, damage, the enemies beaten by id, the skills used and the finishing blows. At the end
	/// each section (clear time, chain count, combo count) gets the best rank of the quest scene's
	/// result rank rows it meets, and the total rank is their mean.
	/// </summary>
	public class GameScoreSetting : Singleton<GameScoreSetting, GameScoreSetting.Traits>, IGetParsedQuestResultRankListListener
	{
		public class Traits : BasicTraits
		{
			public override string GameObjectName
			{
				get { return "GameScoreSetting"; }
			}
		}

		private List<ParsedQuestResultRank> resultRankList;

		public float ClearTimeSecond { get; set; }
		/// <summary>A co-op battle's clear time fixed by the room; 0 when none.</summary>
		public long MultiBattleFixedClearTime { get; set; }
		public int HitCount { get; set; }
		public int RengekiMaxCount { get; set; }
		public int GiveDamageTotal { get; set; }
		public int GiveDamageCount { get; set; }
		public int TakeDamageTotal { get; set; }
		public int DataDrainCount { get; set; }
		/// <summary>Hits that took an element advantage.</summary>
		public int SuperiorityCount { get; set; }
		public int ContinueCount { get; set; }
		public int RestHp { get; set; }
		public int MaxHpNum { get; set; }

		/// <summary>Enemies beaten, by enemy id.</summary>
		public Dictionary<long, long> EnemyIdDictionary { get; } = new Dictionary<long, long>();
		public List<SingleBattleEndBattleSkill> ExecutedSkillList { get; } = new List<SingleBattleEndBattleSkill>();
		public List<SingleBattleEndBattleFinishInfo> FinishInfoList { get; } = new List<SingleBattleEndBattleFinishInfo>();

		/// <summary>Counts a use of a party member's skill, by skill id; a use that executes succeeds.</summary>
		public void AddExecutedSkill(long skillId)
		{
			var executed = ExecutedSkillList.Find(x => x.SkillId == skillId);
			if (executed == null)
			{
				executed = new SingleBattleEndBattleSkill(skillId, 0, 0);
				ExecutedSkillList.Add(executed);
			}
			executed.Count++;
			executed.SuccessCount++;
		}

		/// <summary>Sum of the three section ranks, set by CalculateScore.</summary>
		public int Score { get; private set; }

		/// <summary>Total rank (Constant.ResultRank), set by CalculateScore.</summary>
		public int ScoreRank { get; private set; }

		/// <summary>The clear time as minutes and seconds, e.g. "01:05".</summary>
		public string ClearTimeRecordStr
		{
			get
			{
				int seconds = (int)ClearTimeSecond;
				return string.Format("{0:00}:{1:00}", seconds / 60, seconds % 60);
			}
		}

		public static int CalcToInt(float value)
		{
			return Mathf.RoundToInt(value);
		}

		protected void Update()
		{
			if (PhaseManager.Instance != null && PhaseManager.Instance.NowPhaseType == Constant.PhaseType.Active)
			{
				ClearTimeSecond += Time.deltaTime;
			}
		}

		/// <summary>
		/// Loads the result rank rows of the selected quest scene (once) and then works out the
		/// ranks; yields while the rows are on their way.
		/// </summary>
		public IEnumerator CalcSingleBattleScoreRank()
		{
			if (resultRankList == null)
			{
				RequestHelper.GetParsedQuestResultRankListVer2(this, null);
				while (resultRankList == null)
				{
					yield return null;
				}
			}
			CalculateScore();
		}

		public void OnGetParsedQuestResultRankList(List<ParsedQuestResultRank> list)
		{
			long questSceneId = WaveSetting.Instance != null ? WaveSetting.Instance.NowQuestData.QuestSceneId : 0;
			resultRankList = list.FindAll(row => row.QuestSceneId == questSceneId);
		}

		public void CalculateScore()
		{
			if (RestHp <= 0)
			{
				Score = 0;
				ScoreRank = (int)Constant.ResultRank.WIPED;
				return;
			}
			Score = GetSectionScoreRank(Constant.ResultScoreType.ClearTime)
				+ GetSectionScoreRank(Constant.ResultScoreType.RengekiCount)
				+ GetSectionScoreRank(Constant.ResultScoreType.ComboCount);
			ScoreRank = Score / 3;
		}

		/// <summary>The best rank whose row the record meets; 0 when it meets none.</summary>
		public int GetSectionScoreRank(Constant.ResultScoreType type)
		{
			int rank = 0;
			if (resultRankList == null)
			{
				return rank;
			}
			foreach (var row in resultRankList)
			{
				bool isMet = false;
				switch (type)
				{
					case Constant.ResultScoreType.ClearTime:
						isMet = ClearTimeSecond <= row.ClearTime;
						break;
					case Constant.ResultScoreType.RengekiCount:
						isMet = RengekiMaxCount >= row.RengekiCount;
						break;
					case Constant.ResultScoreType.ComboCount:
						isMet = HitCount >= row.ComboCount;
						break;
				}
				if (isMet && row.ResultRank > rank)
				{
					rank = (int)row.ResultRank;
				}
			}
			return rank;
		}
	}
}
