/*
 * Plays one gasha draw by id; ticket_flg is passed as a string exactly as the caller formats it.
 */
using UnityLibs.Network;

namespace Network
{
	public class GashaPlayRequest : ContainerHttpRequest
	{
        public GashaPlayRequest( string gashaId, string ticketFlg ) : base( GameConfig.Game_Server_Url + "/gasha/play" )
        {
            Body[ "gasha_id" ] = gashaId;
            // This goes to the play endpoint, not to playFree, which takes no ticket value.
            Body[ "ticket_flg" ] = ticketFlg;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string gashaId, string ticketFlg, RequestOption[] options )
        {
            CipherHttpRequest.send( new GashaPlayRequest( gashaId, ticketFlg ), target, options );
        }
    }
}
