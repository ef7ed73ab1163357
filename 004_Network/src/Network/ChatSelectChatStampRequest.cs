/*
 * Builds the body for the chat stamp selection endpoint, then hands it to CipherHttpRequest.send
 * along with the listener and options it was given.
 */
using UnityLibs.Network;

namespace Network
{
	public class ChatSelectChatStampRequest : ContainerHttpRequest
	{
        public ChatSelectChatStampRequest( string chatStampId, string chatStampNo ) : base( GameConfig.Game_Server_Url + "/chat/selectChatStamp" )
		{
            Body[ "chat_stamp_id" ] = chatStampId;
            Body[ "chat_stamp_no" ] = chatStampNo;
            // The session id is read from the gv instance when the constructor runs.
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string chatStampId, string chatStampNo, RequestOption[] options )
        {
            CipherHttpRequest.send( new ChatSelectChatStampRequest( chatStampId, chatStampNo ), target, options );
        }
    }
}
