/*
 * Callback contract that receives a list of parsed quest wave enemy summons records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestWaveEnemySummonsListListener {
		void OnGetParsedQuestWaveEnemySummonsList(List<ParsedQuestWaveEnemySummons> list);
	}
}
