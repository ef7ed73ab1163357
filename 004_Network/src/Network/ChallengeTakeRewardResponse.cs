using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// Holds the achievement groups as they are after the reward was taken.
	/// </summary>
	public class ChallengeTakeRewardResponse : ResponseBase
	{
		public List<Model.AchievementGroup> AchievementGroup;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			AchievementGroup = Utils.ModelUserMethods.ParseToList<Model.AchievementGroup>("achievement_group", response, (Dictionary<string, object> a) => Model.AchievementGroup.createAchievementGroup(a));
			complete();
		}
	}
}
