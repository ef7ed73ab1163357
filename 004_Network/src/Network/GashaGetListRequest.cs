/*
 * Fetches the gasha list; the body holds just the session id, and each send call creates a new
 * request object.
 */
using UnityLibs.Network;

namespace Network
{
	public class GashaGetListRequest : ContainerHttpRequest
	{
        public GashaGetListRequest() : base( GameConfig.Game_Server_Url + "/gasha/getList" )
        {
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GashaGetListRequest(), target, options );
        }
    }
}
