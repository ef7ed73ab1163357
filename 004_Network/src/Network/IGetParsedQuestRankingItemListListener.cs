/*
 * Callback contract that receives a list of parsed quest ranking item records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestRankingItemListListener {
		void OnGetParsedQuestRankingItemList(List<ParsedQuestRankingItem> list);
	}
}
