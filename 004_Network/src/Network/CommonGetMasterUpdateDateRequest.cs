/*
 * Requests the master update date; the body carries only the session id, which is read from the gv
 * instance when the constructor runs.
 */
using UnityLibs.Network;

namespace Network
{
	public class CommonGetMasterUpdateDateRequest : ContainerHttpRequest
	{
        public CommonGetMasterUpdateDateRequest() : base( GameConfig.Game_Server_Url + "/common/getMasterUpdateDate" )
        {
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
        {
            CipherHttpRequest.send( new CommonGetMasterUpdateDateRequest(), target, options );
        }
    }
}
