/*
 * Plays the free draw of one gasha, identified by gasha_id, on its own playFree endpoint, separate
 * from the paid play request.
 */
using UnityLibs.Network;

namespace Network
{
	public class GashaPlayFreeRequest : ContainerHttpRequest
	{
        public GashaPlayFreeRequest( string gashaId ) : base( GameConfig.Game_Server_Url + "/gasha/playFree" )
        {
            Body[ "gasha_id" ] = gashaId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string gashaId, RequestOption[] options )
        {
            CipherHttpRequest.send( new GashaPlayFreeRequest( gashaId ), target, options );
        }
    }
}
