/*
 * On success, stores the returned "user_key" on the gv instance, with an empty-string fallback,
 * then calls complete.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class TransferResponse: ResponseBase
	{
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<global::gv>.Instance.UserKey = ModelsHelper.OptionallyGetValue<string>(response, "user_key", string.Empty);
			complete();
		}
	}
}
