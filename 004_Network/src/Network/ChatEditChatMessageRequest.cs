using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The chat edit chat message request: posts /chat/editChatMessage with the fields below and the session id.
	/// </summary>
	public class ChatEditChatMessageRequest : ContainerHttpRequest
	{
		public ChatEditChatMessageRequest(string messageNo, string messageText, string iconNo) : base(GameConfig.Game_Server_Url + "/chat/editChatMessage")
		{
			Body["message_no"] = messageNo;
			Body["message_text"] = messageText;
			Body["icon_no"] = iconNo;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string messageNo, string messageText, string iconNo, RequestOption[] options)
		{
			CipherHttpRequest.send(new ChatEditChatMessageRequest(messageNo, messageText, iconNo), target, options);
		}
	}
}
