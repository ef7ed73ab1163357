/*
 * Removes a friend, addressed by target_user_id, through the friend leave endpoint; the session id
 * is read at construction.
 */
using UnityLibs.Network;

namespace Network
{
	public class LeaveFriendRequest : ContainerHttpRequest
	{
		public LeaveFriendRequest( string targetUserId ) : base( GameConfig.Game_Server_Url + "/friend/leave" )
		{
            Body[ "target_user_id" ] = targetUserId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string targetUserId, RequestOption[] options )
		{
			CipherHttpRequest.send( new LeaveFriendRequest( targetUserId ), target, options );
		}
	}
}
