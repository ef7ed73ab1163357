/*
 * Reads the signed asset URL from the reply and signals completion.
 */
using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// 署名付URL取得レスポンス
	/// </summary>
	public class GetAssetSignedUrlResponse : ResponseBase
	{
		public string Url;

		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{ 
			// Direct indexing throws KeyNotFoundException when url is missing, and the cast throws
			// InvalidCastException for a non-string value.
			Url = (string)response ["url"];
			complete.Invoke();
		}
	}
}
