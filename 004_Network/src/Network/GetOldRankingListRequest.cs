/*
 * Fetches the old ranking list for one ranking_id; unlike GetRankingListRequest, it sends no
 * display_type or is_only_self.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetOldRankingListRequest : ContainerHttpRequest
	{
        public GetOldRankingListRequest( string rankingId ) : base( GameConfig.Game_Server_Url + "/quest/getOldRankingList" )
		{
            Body[ "ranking_id" ] = rankingId;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string rankingId, RequestOption[] options )
        {
            CipherHttpRequest.send( new GetOldRankingListRequest( rankingId ), target, options );
        }
    }
}
