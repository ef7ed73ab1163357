/*
 * Asks the login endpoint to issue a transfer password; it takes no arguments, so the body is just
 * the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class IssueTransferPasswordRequest : ContainerHttpRequest
	{
        public IssueTransferPasswordRequest() : base( GameConfig.Game_Server_Url + "/login/issueTransferPassword" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new IssueTransferPasswordRequest(), target, options );
        }
    }
}
