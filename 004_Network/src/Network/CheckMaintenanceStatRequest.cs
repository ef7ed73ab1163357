/*
 * Asks the common maintenance status endpoint about one maintenance number, which is passed
 * through as a string together with the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class CheckMaintenanceStatRequest : ContainerHttpRequest
	{
        public CheckMaintenanceStatRequest( string maintenanceNo ) : base( GameConfig.Game_Server_Url + "/common/checkMaintenanceStatus" )
		{
            Body[ "maintenance_no" ] = maintenanceNo;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string maintenanceNo, RequestOption[] options )
        {
            // Builds the request and passes the listener and options straight on.
            CipherHttpRequest.send( new CheckMaintenanceStatRequest( maintenanceNo ), target, options );
        }
    }
}
