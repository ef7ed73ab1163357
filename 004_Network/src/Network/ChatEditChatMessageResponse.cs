/*
 * On success, parses the chat_message list from the reply, passes it to
 * OptionallySetChatMessageList on the shared user data, then invokes the completion callback.
 */
using System.Collections.Generic;
using ModelsUtil;
using Utils;

namespace Network
{
	/// <summary>
	/// チャットメッセージ編集のレスポンス
	/// </summary>
	public class ChatEditChatMessageResponse : ResponseBase
	{
		/// <summary>
		/// SucceedMessage取得後のコールバック
		/// </summary>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData.
				OptionallySetChatMessageList (
					ModelUserMethods.ParseToChatMessageList ("chat_message", response));

			// 成功のコールバックを実行
			complete.Invoke();
		}
	}
}
