/*
 * Holds a category and a result rank as longs and turns them into a table whose values are
 * strings.
 */
namespace Network
{
	using System.Collections.Generic;
	using UnityEngine;
	using Model;

	public abstract class BattleBaseEndBattleResultRankInfo
	{
		public long Category;
		public long ResultRank;
		public BattleBaseEndBattleResultRankInfo()
		{
		}

		public BattleBaseEndBattleResultRankInfo(long Category, long ResultRank)
		{
			this.Category = Category;
			this.ResultRank = ResultRank;
		}

		/// <summary>
		/// Both values go through ToString, so Category 2 and ResultRank 5 give {"category": "2",
		/// "result_rank": "5"}.
		/// </summary>
		public virtual Dictionary<string, object> createTable()
		{
			Dictionary<string, object> retMap = new Dictionary<string, object>();
			retMap.Add("category", Category.ToString());
			retMap.Add("result_rank", ResultRank.ToString());
			return retMap;
		}
	}
}
