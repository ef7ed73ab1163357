/*
 * Sends the keep call for one user character form id; KeepEquipmentRequest does the same for an
 * equipment id on its own endpoint.
 */
using UnityLibs.Network;

namespace Network
{
	public class KeepCharacterRequest : ContainerHttpRequest
	{
        public KeepCharacterRequest( string userCharacterFormId ) : base( GameConfig.Game_Server_Url + "/character/keep" )
        {
            Body[ "user_character_form_id" ] = userCharacterFormId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string userCharacterFormId, RequestOption[] options )
        {
            CipherHttpRequest.send( new KeepCharacterRequest( userCharacterFormId ), target, options );
        }
    }
}
