/*
 * Sends a yell to one friend, addressed by target_user_id, with the session id read from the gv
 * instance when the request is constructed.
 */
using UnityLibs.Network;

namespace Network
{
	public class FriendYellRequest : ContainerHttpRequest
	{
		public FriendYellRequest( string targetUserId ) : base( GameConfig.Game_Server_Url + "/friend/yell" )
		{
            Body[ "target_user_id" ] = targetUserId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string targetUserId, RequestOption[] options )
		{
			CipherHttpRequest.send( new FriendYellRequest( targetUserId ), target, options );
		}
	}
}
