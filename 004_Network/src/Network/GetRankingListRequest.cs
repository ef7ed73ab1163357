/*
 * Fetches a ranking list using three caller-formatted strings: ranking_id, display_type and
 * is_only_self.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetRankingListRequest : ContainerHttpRequest
	{
        public GetRankingListRequest( string rankingId, string displayType, string isOnlySelf ) : base( GameConfig.Game_Server_Url + "/quest/getRankingList" )
        {
            Body[ "ranking_id" ] = rankingId;
            Body[ "display_type" ] = displayType;
            // is_only_self is a string, not a bool, so the caller chooses the text sent for true
            // and false.
            Body[ "is_only_self" ] = isOnlySelf;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string rankingId, string displayType, string isOnlySelf, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetRankingListRequest( rankingId, displayType, isOnlySelf ), target, options );
        }
    }
}
