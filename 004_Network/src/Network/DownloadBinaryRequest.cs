/*
 * Fetches raw bytes from a path on the game server; unlike most of these requests, it sends no
 * session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class DownloadBinaryRequest : ContainerHttpRequest
	{
		/// <summary>
		/// The filename is appended as is, so "/a.bin" yields Game_Server_Url + "/a.bin".
		/// </summary>
		public DownloadBinaryRequest( string filename ) : base( GameConfig.Game_Server_Url + filename )
		{
			Type = HttpRequest.RequestType.Byte;
		}
		public static void send( DefaultHttpRequest.IEventListener target, string filename, RequestOption[] options )
		{
			CipherHttpRequest.send( new DownloadBinaryRequest( filename ), target, options );
		}
	}
}
