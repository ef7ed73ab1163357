/*
 * Asks the home endpoint for the login bonus, sending the caller's client date string unchanged
 * alongside the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetLoginBonusRequest : ContainerHttpRequest
	{
        public GetLoginBonusRequest( string clientDate ) : base( GameConfig.Game_Server_Url + "/home/getLoginBonus" )
		{
            Body[ "client_date" ] = clientDate;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string clientDate, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetLoginBonusRequest( clientDate ), target, options );
        }
    }
}
