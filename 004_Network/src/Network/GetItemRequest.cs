/*
 * Requests the item list from the lower-case item getlist path; the body carries only the session
 * id.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetItemRequest : ContainerHttpRequest
	{
		public GetItemRequest() : base( GameConfig.Game_Server_Url + "/item/getlist" )
		{
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetItemRequest(), target, options );
        }
    }
}
