/*
 * Loads a user's face icon as a texture from a fixed image host instead of the game server.
 */
using UnityLibs.Network;

namespace Network
{
	public class DownloadFaceIconRequest : ContainerHttpRequest
	{
        /// <summary>
        /// encode fills the ext query value and userId the id value; both are concatenated exactly
        /// as given.
        /// </summary>
        public DownloadFaceIconRequest( string userId, string encode ) : base( "http://images.example/getImage.php?ctg=face_icon&ext=" + encode + "&id=" + userId )
		{
			Type = HttpRequest.RequestType.Texture;
            Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
        }
		public static void send( DefaultHttpRequest.IEventListener target, string userId, string encode, RequestOption[] options )
		{
			CipherHttpRequest.send( new DownloadFaceIconRequest( userId, encode ), target, options );
		}
	}
}
