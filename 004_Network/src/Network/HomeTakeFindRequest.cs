/*
 * Takes one town find on the home endpoint, identified by user_town_find_id, with the session id
 * added after it.
 */
using UnityLibs.Network;

namespace Network
{
	public class HomeTakeFindRequest : ContainerHttpRequest
	{
		public HomeTakeFindRequest( string userTownFindId ) : base( GameConfig.Game_Server_Url + "/home/takeFind" )
		{
            Body[ "user_town_find_id" ] = userTownFindId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string userTownFindId, RequestOption[] options )
		{
			CipherHttpRequest.send( new HomeTakeFindRequest( userTownFindId ), target, options );
		}
	}
}
