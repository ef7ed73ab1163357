/*
 * Success only invokes the completion callback; the reply dictionary and the default field go
 * unread.
 */
using System.Collections.Generic;
using ModelsUtil;

namespace Network
{
	public class CommonTakeGameRewardResponse : ResponseBase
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
