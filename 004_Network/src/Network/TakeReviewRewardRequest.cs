/*
 * Builds a common/takeReviewReward call from a history id, a review leading id, a target id and a
 * status, plus the session id, and sends it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class TakeReviewRewardRequest : ContainerHttpRequest
{
    public TakeReviewRewardRequest(string historyId, string reviewLeadingId, string targetId, string status) : base(GameConfig.Game_Server_Url + "/common/takeReviewReward")
	{
		Body["history_id"] = (object)historyId;
		Body["review_leading_id"] = (object)reviewLeadingId;
		Body["target_id"] = (object)targetId;
		Body["status"] = (object)status;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	/// <summary>
	/// All four values are strings, so the argument order must match the constructor exactly, or
	/// swapped values go unnoticed.
	/// </summary>
	public static void send(DefaultHttpRequest.IEventListener target, string historyId, string reviewLeadingId, string targetId, string status, RequestOption[] options)
	{
		TakeReviewRewardRequest request = new TakeReviewRewardRequest(historyId, reviewLeadingId, targetId, status);
		CipherHttpRequest.send(request, target, options);
	}
}

}
