/*
 * Targets the mock_test path and sets IsLocal before filling the body with the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class MockTestRequest : ContainerHttpRequest
	{
		public MockTestRequest() : base( GameConfig.Game_Server_Url + "/mock_test" )
		{
			IsLocal = true;
			Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, RequestOption[] options )
		{
			CipherHttpRequest.send( new MockTestRequest(), target, options );
		}
	}
}
