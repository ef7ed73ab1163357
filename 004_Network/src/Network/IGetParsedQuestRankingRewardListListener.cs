/*
 * Callback contract that receives a list of parsed quest ranking reward records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestRankingRewardListListener {
		void OnGetParsedQuestRankingRewardList(List<ParsedQuestRankingReward> list);
	}
}
