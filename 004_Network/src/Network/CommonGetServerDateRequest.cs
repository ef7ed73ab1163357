/*
 * Requests the server date; the body holds only the session id, and send builds a fresh instance
 * on each call before passing it to CipherHttpRequest.send.
 */
using UnityLibs.Network;

namespace Network
{
	public class CommonGetServerDateRequest : ContainerHttpRequest
	{
        public CommonGetServerDateRequest() : base( GameConfig.Game_Server_Url + "/common/getServerDate" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new CommonGetServerDateRequest(), target, options );
        }
    }
}
