/*
 * Callback contract that receives a list of parsed quest boost records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestBoostListListener {
		void OnGetParsedQuestBoostList(List<ParsedQuestBoost> list);
	}
}
