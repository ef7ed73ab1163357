/*
 * Loads an image as a texture from the game server's file endpoint, with ctg, ext and fid placed
 * in the query string as given.
 */
using UnityLibs.Network;

namespace Network
{
	public class GetImageRequest : ContainerHttpRequest
	{
		/// <summary>
		/// fid.ToString() throws on a null fid, while a null ctg or ext simply becomes empty text
		/// in the URL.
		/// </summary>
		public GetImageRequest( string ctg, string ext, string fid ) : base( GameConfig.Game_Server_Url + "/file/getImage?ctg=" + ctg + "&ext=" + ext + "&fid=" + fid.ToString() )
		{
            Type = HttpRequest.RequestType.Texture;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
        public static void send( DefaultHttpRequest.IEventListener target, string ctg, string ext, string fid, RequestOption[] options )
		{
            CipherHttpRequest.send( new GetImageRequest( ctg, ext, fid ), target, options );
		}
	}
}
