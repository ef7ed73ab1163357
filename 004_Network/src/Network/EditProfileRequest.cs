/*
 * Submits a new profile name and introduction to the edit profile endpoint; both strings go into
 * the body unchanged, followed by the session id.
 */
using UnityLibs.Network;

namespace Network
{
	public class EditProfileRequest : ContainerHttpRequest
	{
		public EditProfileRequest( string name, string introduction ) : base( GameConfig.Game_Server_Url + "/profile/editProfile" )
		{
			Body[ "name" ] = name;
			Body[ "introduction" ] = introduction;
			Body[ "session_id" ] = UniqueComponent<gv>.Instance.SessionId;
		}
		public static void send( DefaultHttpRequest.IEventListener target, string name, string introduction, RequestOption[] options )
		{
			CipherHttpRequest.send( new EditProfileRequest( name, introduction ), target, options );
		}
	}
}
