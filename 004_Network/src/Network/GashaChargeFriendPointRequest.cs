/*
 * Calls the gasha friend point charge endpoint; it takes no arguments besides the listener and
 * options, so the body is only the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class GashaChargeFriendPointRequest : ContainerHttpRequest
	{
        public GashaChargeFriendPointRequest() : base( GameConfig.Game_Server_Url + "/gasha/chargeFriendPoint" )
        {
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GashaChargeFriendPointRequest(), target, options );
        }
    }
}
