/*
 * Calls the home enter endpoint, sending check_info_no as given together with the session id read
 * from the gv instance at construction.
 */
using UnityLibs.Network;

namespace Network
{
	public class HomeEnterRequest : ContainerHttpRequest
	{
        public HomeEnterRequest( string checkInfoNo ) : base( GameConfig.Game_Server_Url + "/home/enter" )
		{
            Body[ "check_info_no" ] = checkInfoNo;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string checkInfoNo, RequestOption[] options )
        {
            CipherHttpRequest.send( new HomeEnterRequest( checkInfoNo ), target, options );
        }
    }
}
