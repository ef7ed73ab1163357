/*
 * Requests the profile detail of another user, named by target_user_id, and passes the response to
 * the listener given to send.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetUserDetailRequest : ContainerHttpRequest
	{
        public GetUserDetailRequest( string targetUserId ) : base( GameConfig.Game_Server_Url + "/profile/getDetail" )
        {
            Body[ "target_user_id" ] = targetUserId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string targetUserId, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetUserDetailRequest( targetUserId ), target, options );
        }
    }
}
