/*
 * Builds a POST-style body for the game server's setFavoriteIcon endpoint from a character form id
 * and session id, then sends it via CipherHttpRequest.
 */
using Network;
using UnityLibs.Network;

namespace Network
{
	public class SetFavoriteIconRequest : ContainerHttpRequest
	{
		public SetFavoriteIconRequest(string characterFormId) : base(GameConfig.Game_Server_Url + "/profile/setFavoriteIcon")
		{
			Body["character_form_id"] = characterFormId;
			// The session id is captured at construction, so a request built before login changes
			// carries the old id.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string characterFormId, RequestOption[] options)
		{
			CipherHttpRequest.send(new SetFavoriteIconRequest(characterFormId), target, options);
		}
	}
}
