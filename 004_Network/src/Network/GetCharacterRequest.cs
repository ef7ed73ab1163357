/*
 * Posts to the form list endpoint rather than a character path; the body holds only the session id
 * read at construction.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetCharacterRequest : ContainerHttpRequest
	{
        public GetCharacterRequest() : base( GameConfig.Game_Server_Url + "/form/getList" )
        {
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetCharacterRequest(), target, options );
        }
    }
}
