/*
 * Callback contract that receives a list of parsed quest ranking rank category records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestRankingRankCategoryListListener {
		void OnGetParsedQuestRankingRankCategoryList(List<ParsedQuestRankingRankCategory> list);
	}
}
