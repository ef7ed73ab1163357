/*
 * Has the same body shape as the character compose request, but is keyed by user_equipment_id and
 * posted to the equipment compose endpoint.
 */
using UnityLibs.Network;

namespace Network
{
	public class ComposeEquipmentRequest : ContainerHttpRequest
	{
        public ComposeEquipmentRequest( string userEquipmentId, string unionList, string useGold ) : base( GameConfig.Game_Server_Url + "/equipment/compose" )
		{
            Body[ "user_equipment_id" ] = userEquipmentId;
            // union_list and use_gold are single strings taken as given; nothing here parses or
            // checks them.
            Body[ "union_list" ] = unionList;
            Body[ "use_gold" ] = useGold;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string userEquipmentId, string unionList, string useGold, RequestOption[] options )
        {
            CipherHttpRequest.send( new ComposeEquipmentRequest( userEquipmentId, unionList, useGold ), target, options );
        }
    }
}
