/*
 * Callback contract that receives a list of parsed quest ranking records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestRankingListListener {
		void OnGetParsedQuestRankingList(List<ParsedQuestRanking> list);
	}
}
