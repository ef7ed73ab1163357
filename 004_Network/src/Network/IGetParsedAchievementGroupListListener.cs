/*
 * Callback contract that receives a list of parsed achievement group records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedAchievementGroupListListener {
		void OnGetParsedAchievementGroupList(List<ParsedAchievementGroup> list);
	}
}
