/*
 * Requests the equipment list; only the session id is sent, taken from the gv instance when the
 * constructor runs.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetEquipmentRequest : ContainerHttpRequest
	{
        public GetEquipmentRequest() : base( GameConfig.Game_Server_Url + "/equipment/getList" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetEquipmentRequest(), target, options );
        }
    }
}
