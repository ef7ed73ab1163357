/*
 * Keeps the reply's tables object, then takes the last update dates from the request field rather
 * than from the response body, and signals completion.
 */
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class GetMasterDataResponse : ResponseBase
	{
		public GetMasterDataResponse() { }

		public Dictionary<string, object> Tables { get; private set; }

		public List<object> LastUpdateDate { get; private set; }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// The as cast yields null when the value is not a dictionary, so readers of Tables
			// must allow null.
			this.Tables = MiniJSONHelper.OptionallyGetValue(response, "tables") as Dictionary<string, object>;
			LastUpdateDate = field.LastUpdateDate;
			complete();
		}
		#endregion
	}
}
