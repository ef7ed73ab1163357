using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// Holds the achievements the reward was taken for, as the reply returns them (gift_flg
	/// tells a reward sent to the present box), and merges the granted resources into the user
	/// data as the challenge reward reply does.
	/// </summary>
	public class AchievementTakeRewardResponse : ResponseBase
	{
		public List<Model.Achievement> AchievementList;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			AchievementList = Utils.ModelUserMethods.ParseToList<Model.Achievement>("achievement", response, (Dictionary<string, object> a) => Model.Achievement.createAchievement(a));
			ChallengeTakeRewardResponse.MergeReward(response);
			complete();
		}
	}
}
