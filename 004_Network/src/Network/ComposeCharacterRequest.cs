/*
 * Sends a character compose call for one user character form, with the union list and the use_gold
 * value as strings the caller has already formatted.
 */
using UnityLibs.Network;

namespace Network
{
	public class ComposeCharacterRequest : ContainerHttpRequest
	{
        public ComposeCharacterRequest( string userCharacterFormId, string unionList, string useGold ) : base( GameConfig.Game_Server_Url + "/character/compose" )
		{
            Body[ "user_character_form_id" ] = userCharacterFormId;
            // union_list is a single string, so any list of ids arrives here already joined into
            // one value.
            Body[ "union_list" ] = unionList;
            Body[ "use_gold" ] = useGold;
			Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, string userCharacterFormId, string unionList, string useGold, RequestOption[] options )
		{
			CipherHttpRequest.send( new ComposeCharacterRequest( userCharacterFormId, unionList, useGold ), target, options );
		}
	}
}
