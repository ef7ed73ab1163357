/*
 * Sends the keep call for one user equipment id to the equipment keep endpoint, with the same body
 * shape as KeepCharacterRequest.
 */
using UnityLibs.Network;

namespace Network
{
	public class KeepEquipmentRequest : ContainerHttpRequest
	{
        public KeepEquipmentRequest( string userEquipmentId ) : base( GameConfig.Game_Server_Url + "/equipment/keep" )
        {
            Body[ "user_equipment_id" ] = userEquipmentId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string userEquipmentId, RequestOption[] options )
        {
            CipherHttpRequest.send( new KeepEquipmentRequest( userEquipmentId ), target, options );
        }
    }
}
