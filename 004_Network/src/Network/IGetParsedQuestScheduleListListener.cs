/*
 * Callback contract that receives a list of parsed quest schedule records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedQuestScheduleListListener {
		void OnGetParsedQuestScheduleList(List<ParsedQuestSchedule> list);
	}
}
