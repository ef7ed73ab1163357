/*
 * Parses the "achievement_group" list of a challenge list reply into the public AchievementGroup
 * field and then calls complete. Nothing is written into the shared user data.
 */
using System.Collections.Generic;

namespace Network
{
	public class ChallengeGetListResponse : ResponseBase
	{
		public List<Model.AchievementGroup> AchievementGroup;

		public ChallengeGetListResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			List<Model.AchievementGroup> achievementGroups = Utils.ModelUserMethods.ParseToList<Model.AchievementGroup>("achievement_group", response, (Dictionary<string, object> a) => Model.AchievementGroup.createAchievementGroup(a));
			this.AchievementGroup = achievementGroups;
			complete();
		}
	}
}
