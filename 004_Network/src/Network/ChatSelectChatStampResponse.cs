/*
 * On success, parses the chat_stamp list from the reply, hands it to OptionallySetChatStampList on
 * the shared user data, then invokes the completion callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// チャットスタンプ選択のレスポンス
	/// </summary>
	public class ChatSelectChatStampResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData.
				OptionallySetChatStampList (
					ModelUserMethods.ParseToChatStampList ("chat_stamp", response));

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
