/*
 * Requests the friend list from the lower-case friend getlist path; the body carries only the
 * session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetFriendListRequest : ContainerHttpRequest
	{
        public GetFriendListRequest() : base( GameConfig.Game_Server_Url + "/friend/getlist" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetFriendListRequest(), target, options );
        }
    }
}
