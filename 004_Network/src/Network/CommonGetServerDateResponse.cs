/*
 * Success reads nothing from the reply and changes no state; it only invokes the completion
 * callback.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	public class CommonGetServerDateResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
