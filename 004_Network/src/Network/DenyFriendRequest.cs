/*
 * Rejects one friend application, identified by its apply id, on the friend deny endpoint; the
 * body also carries the session id read at construction.
 */
using UnityLibs.Network;

namespace Network
{
	public class DenyFriendRequest : ContainerHttpRequest
	{
		public DenyFriendRequest( string friendApplyId ) : base( GameConfig.Game_Server_Url + "/friend/deny" )
		{
            Body[ "friend_apply_id" ] = friendApplyId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string friendApplyId, RequestOption[] options )
		{
			CipherHttpRequest.send( new DenyFriendRequest( friendApplyId ), target, options );
		}
	}
}
