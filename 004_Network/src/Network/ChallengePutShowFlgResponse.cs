/*
 * Accepts a successful reply without reading any of it and only invokes the completion callback.
 */
using System.Collections.Generic;

namespace Network
{
	public class ChallengePutShowFlgResponse : ResponseBase
	{
		public ChallengePutShowFlgResponse()
		{
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			complete();
		}
	}
}
