/*
 * Fetches messages for the users in user_id_list, a single string, so several ids arrive already
 * joined by the caller.
 */
using UnityLibs.Network;

namespace Network
{
	public class MessageReceiveMessageRequest : ContainerHttpRequest
	{
		public MessageReceiveMessageRequest( string userIdList ) : base( GameConfig.Game_Server_Url + "/message/receiveMessage" )
		{
            Body[ "user_id_list" ] = userIdList;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string userIdList, RequestOption[] options )
        {
            CipherHttpRequest.send( new MessageReceiveMessageRequest( userIdList ), target, options );
        }
    }
}
