using System.Collections.Generic;

namespace Network
{
	/// <summary>
	/// エラーチェックのレスポンス
	/// </summary>
	public class ErrorCheckResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
		}
	}
}
