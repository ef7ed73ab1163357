/*
 * Requests master data for a set of tables, turning each MasterUpdateDate into a dictionary and
 * sending them together as table_list.
 */
using System.Collections.Generic;
using UnityLibs.Network;
using static Network.MasterUpdater;

namespace Network
{
	public class GetMasterDataRequest : ContainerHttpRequest
	{
        public GetMasterDataRequest( List<MasterUpdateDate> tableList ) : base( GameConfig.Game_Server_Url + "/common/getMasterData" )
		{
            List<Dictionary<string, object>> tableListDictionary = new List<Dictionary<string, object>>();
            // Order is kept, so two entries give two dictionaries in the same order; an empty list
            // sends an empty table_list, and a null list throws here.
            foreach( MasterUpdateDate date in tableList )
            {
                tableListDictionary.Add( date.CreateTableWithoutLastDeleteDate() );
            }
            Body[ "table_list" ] = tableListDictionary;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, List<MasterUpdateDate> tableList, RequestOption[] options )
		{
			CipherHttpRequest.send( new GetMasterDataRequest( tableList ), target, options );
		}
	}
}
