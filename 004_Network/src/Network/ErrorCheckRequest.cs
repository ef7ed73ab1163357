/*
 * Sends a pattern string to the common error check endpoint together with the session id; the
 * response goes to the listener given to send.
 */
using UnityLibs.Network;

namespace Network
{
	public class ErrorCheckRequest : ContainerHttpRequest
	{
        public ErrorCheckRequest( string pattern ) : base( GameConfig.Game_Server_Url + "/common/errorCheck" )
		{
            Body[ "pattern" ] = pattern;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string pattern, RequestOption[] options )
        {
            CipherHttpRequest.send( new ErrorCheckRequest( pattern ), target, options );
        }
    }
}
