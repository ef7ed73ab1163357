/*
 * Fetches the assistant list for a quest from the quest endpoint.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetAssistantListRequest : ContainerHttpRequest
	{
        public GetAssistantListRequest( string questId ) : base( GameConfig.Game_Server_Url + "/quest/getAssistantList" )
		{
            // The argument is named questId but is sent under the key quest_scene_id, which is the
            // key the server receives.
            Body[ "quest_scene_id" ] = questId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string questId, RequestOption[] options )
		{
			CipherHttpRequest.send( new GetAssistantListRequest( questId ), target, options );
		}
	}
}
