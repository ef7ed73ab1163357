/*
 * Copies the friend ID and transfer password from the reply into read-only properties, with an
 * empty string as the default for either, and then signals completion.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	public class IssueTransferPasswordResponse : ResponseBase
	{
		public IssueTransferPasswordResponse() { }

		public string FriendId { get; private set; }

		public string Password { get; private set; }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			FriendId = ModelsHelper.OptionallyGetValue<string>(response, "friend_id", string.Empty, true);
			Password = ModelsHelper.OptionallyGetValue<string>(response, "password", string.Empty, true);
			complete();
		}
		#endregion
	}
}
