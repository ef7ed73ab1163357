/*
 * Acknowledges the old ranking reply without reading any data from it; success only invokes the
 * completion callback.
 */
using System.Collections.Generic;
using Network;
using Utils;

namespace Network
{
	public class GetOldRankingListResponse : ResponseBase
	{

		public GetOldRankingListResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			complete();
		}
		#endregion

	}
}
