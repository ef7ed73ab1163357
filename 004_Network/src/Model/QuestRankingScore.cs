/*
 * Holds one current ranking entry from a server response: the ranking ID, the rank category, the
 * rank number and the points, all converted to long.
 */
using ModelsUtil;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityLibs;

namespace Model
{
	public class QuestRankingScore
	{
	// Fields
		// クエストランキング情報ID
		public long QuestRankingId;
		
		// ランク区分
		public long RankCategory;
		
		// 順位番号
		public long RankNo;
		
		// ポイント
		public long Point;

	// Functions
		public QuestRankingScore()
		{}
		
		/// <summary>
		/// A null lookup converts to 0 and a numeric string is parsed; text that is not a number
		/// throws FormatException.
		/// </summary>
		public static QuestRankingScore createQuestRankingScore(IDictionary<string,object> param)
		{
			var instance = new QuestRankingScore();

			instance.QuestRankingId = Convert.ToInt64(ModelsHelper.TryGetValue(param, "quest_ranking_id"));
			instance.RankCategory = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_category"));
			instance.RankNo = Convert.ToInt64(ModelsHelper.TryGetValue(param, "rank_no"));
			instance.Point = Convert.ToInt64(ModelsHelper.TryGetValue(param, "point"));

			return instance;
		}
	}
}
