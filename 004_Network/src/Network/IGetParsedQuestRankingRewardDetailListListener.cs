/*
 * Callback contract that receives a list of parsed quest ranking reward detail records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestRankingRewardDetailListListener {
		void OnGetParsedQuestRankingRewardDetailList(List<ParsedQuestRankingRewardDetail> list);
	}
}
