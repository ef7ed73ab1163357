/*
 * Calls the bulk message endpoint with no parameters of its own; the body carries only the session
 * id.
 */
using UnityLibs.Network;

namespace Network
{
	public class MessageBulkMessageRequest : ContainerHttpRequest
	{
        public MessageBulkMessageRequest() : base( GameConfig.Game_Server_Url + "/message/bulkMessage" )
        {
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new MessageBulkMessageRequest(), target, options );
        }
    }
}
