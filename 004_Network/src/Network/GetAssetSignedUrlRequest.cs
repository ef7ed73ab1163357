/*
 * Asks the file endpoint for a signed URL for one asset file, with the expiry time supplied by the
 * caller as a string.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetAssetSignedUrlRequest : ContainerHttpRequest
	{
        public GetAssetSignedUrlRequest( string fileName, string expireTime ) : base( GameConfig.Game_Server_Url + "/file/getAssetSignedUrl" )
        {
            Body[ "file_name" ] = fileName;
            // expire_time is sent untouched, so its unit and format come entirely from the caller.
            Body[ "expire_time" ] = expireTime;
			Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, string fileName, string expireTime, RequestOption[] options )
		{
            CipherHttpRequest.send( new GetAssetSignedUrlRequest( fileName, expireTime ), target, options );
		}
	}
}
