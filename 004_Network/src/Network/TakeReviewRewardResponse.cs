/*
 * On success the response body is ignored and only the completion callback is invoked.
 */
using System.Collections.Generic;
using Network;
using Utils;

namespace Network
{
	public class TakeReviewRewardResponse : ResponseBase
	{
		public TakeReviewRewardResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string,object> response)
		{
			complete();
		}
	}
}
