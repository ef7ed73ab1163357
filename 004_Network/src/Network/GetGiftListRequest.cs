/*
 * Requests the gift list; the body is just the session id, and it is built fresh for every send
 * call.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetGiftListRequest : ContainerHttpRequest
	{
        public GetGiftListRequest() : base( GameConfig.Game_Server_Url + "/gift/getList" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetGiftListRequest(), target, options );
        }
    }
}
