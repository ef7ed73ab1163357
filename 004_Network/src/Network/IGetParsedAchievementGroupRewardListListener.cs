/*
 * Callback contract that receives a list of parsed achievement group reward records.
 */
using System.Collections.Generic;

using Model.Master;

namespace Network {
	public interface IGetParsedAchievementGroupRewardListListener {
		void OnGetParsedAchievementGroupRewardList(List<ParsedAchievementGroupReward> list);
	}
}
