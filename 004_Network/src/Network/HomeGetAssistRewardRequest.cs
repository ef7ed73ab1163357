/*
 * Claims the home assist reward; the body carries only the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class HomeGetAssistRewardRequest : ContainerHttpRequest
	{
		public HomeGetAssistRewardRequest() : base( GameConfig.Game_Server_Url + "/home/getAssistReward" )
		{
			Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
		{
			CipherHttpRequest.send( new HomeGetAssistRewardRequest(), target, options );
		}
	}
}
