/*
 * Sends a message to the users in user_id_list, with the text, chat stamp id and is_change_message
 * all passed as strings.
 */
using UnityLibs.Network;

namespace Network
{
	public class MessageSendMessageRequest : ContainerHttpRequest
	{
		public MessageSendMessageRequest( string userIdList, string message, string chatStampId, string isChangeMessage ) : base( GameConfig.Game_Server_Url + "/message/sendMessage" )
		{
            Body[ "user_id_list" ] = userIdList;
            Body[ "message" ] = message;
            Body[ "chat_stamp_id" ] = chatStampId;
            // is_change_message is a string, so the caller supplies its true and false text.
            Body[ "is_change_message" ] = isChangeMessage;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, string userIdList, string message, string chatStampId, string isChangeMessage, RequestOption[] options )
		{
			CipherHttpRequest.send( new MessageSendMessageRequest( userIdList, message, chatStampId, isChangeMessage ), target, options );
		}
	}
}
