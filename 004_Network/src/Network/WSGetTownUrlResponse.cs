/*
 * Reads a successful reply into Url and TownId, with an empty string and 0 when the keys are
 * absent, then calls complete. The private setters leave success as the only writer.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	public class WSGetTownUrlResponse : ResponseBase
	{
		public WSGetTownUrlResponse()
		{
		}

		public string Url
		{
			get;
			private set;
		}

		public long TownId
		{
			get;
			private set;
		}

		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			Url = MiniJSONHelper.OptionallyGetString(response, "url", string.Empty);

			TownId = MiniJSONHelper.OptionallyGetLong(response, "town_id", 0L);

			complete();
		}
	}
}
