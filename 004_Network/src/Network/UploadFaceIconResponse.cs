/*
 * The dictionary overload calls complete only after RequestHelper.updateTables finishes with the
 * reply's "tables" entry, while the string overload skips table updates and completes at once.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class UploadFaceIconResponse: ResponseBase
	{
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			RequestHelper.updateTables(response["tables"] as Dictionary<string, object>, delegate
			{
				complete();
			});
		}

		public override void success(HttpRequestCompleteCallback complete, string response)
		{
			complete();
		}
	}
}
