/*
 * Callback contract that receives a list of parsed quest exemption records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestExemptionListListener {
		void OnGetParsedQuestExemptionList(List<ParsedQuestExemption> list);
	}
}
