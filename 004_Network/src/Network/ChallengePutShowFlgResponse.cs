using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// The shown-flag reply carries nothing besides its result code.
	/// </summary>
	public class ChallengePutShowFlgResponse : ResponseBase
	{
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			complete();
		}
	}
}
