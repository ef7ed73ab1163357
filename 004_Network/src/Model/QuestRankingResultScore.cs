/*
 * Holds one ranking result entry read from a server response: the ranking ID, the aggregation
 * timing, the rank category, the rank number and the points. All five values are converted to
 * long.
 */
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model
{
	public class QuestRankingResultScore
	{
	// Fields
		// クエストランキング情報ID
		public long QuestRankingId;
		
		// 集計タイミング
		public long AggregateTiming;
		
		// ランク区分
		public long RankCategory;
		
		// 順位番号
		public long RankNo;
		
		// ポイント
		public long Point;

	// Functions
		public QuestRankingResultScore()
		{}
		
		/// <summary>
		/// Each value goes through Convert.ToInt64. A null lookup becomes 0, a numeric string such
		/// as "42" is parsed to 42, and a non-numeric string throws FormatException.
		/// </summary>
		public static QuestRankingResultScore createQuestRankingResultScore(IDictionary<string,object> param)
		{
			var instance = new QuestRankingResultScore();

			instance.QuestRankingId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "quest_ranking_id"));
			instance.AggregateTiming = Convert.ToInt64(ModelsHelper.TryGetValue(param, "aggregate_timing"));
			instance.RankCategory = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_category"));
			instance.RankNo = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_no"));
			instance.Point = Convert.ToInt64(ModelsHelper.TryGetValue(param, "point"));

			return instance;
		}
	}
}
