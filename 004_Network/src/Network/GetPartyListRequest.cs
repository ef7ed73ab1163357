/*
 * Requests the party list; its body is only the session id, taken from the gv instance at
 * construction.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetPartyListRequest : ContainerHttpRequest
	{
        public GetPartyListRequest() : base( GameConfig.Game_Server_Url + "/party/getList" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetPartyListRequest(), target, options );
        }
    }
}
