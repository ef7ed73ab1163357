/*
 * Reports a game reward claim to the server, sending the combo count as a string, so any number
 * formatting happens before this call.
 */
using UnityLibs.Network;

namespace Network
{
	public class CommonTakeGameRewardRequest : ContainerHttpRequest
	{
        public CommonTakeGameRewardRequest( string comboCount ) : base( GameConfig.Game_Server_Url + "/common/takeGameReward" )
        {
            Body[ "combo_count" ] = comboCount;
            // The session id is added after the payload field and is read when the constructor
            // runs.
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string comboCount, RequestOption[] options )
        {
            CipherHttpRequest.send( new CommonTakeGameRewardRequest( comboCount ), target, options );
        }
    }
}
