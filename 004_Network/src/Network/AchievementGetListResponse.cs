using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// Holds the user's achievements returned by the achievement list request.
	/// </summary>
	public class AchievementGetListResponse : ResponseBase
	{
		public List<Model.Achievement> AchievementList;

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			AchievementList = Utils.ModelUserMethods.ParseToList<Model.Achievement>("achievement", response, (Dictionary<string, object> a) => Model.Achievement.createAchievement(a));
			complete();
		}
	}
}
