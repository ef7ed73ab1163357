/*
 * Fills the break limit post body with the base and union form ids, the gold string and the
 * session id, then sends it through the cipher sender.
 */
using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The character break limit request: posts /character/breakLimit with the fields below and the session id.
	/// </summary>
	public class CharacterBreakLimitRequest : ContainerHttpRequest
	{
		public CharacterBreakLimitRequest(string baseUserCharacterFormId, string unionUserCharacterFormId, string useGold) : base(GameConfig.Game_Server_Url + "/character/breakLimit")
		{
			Body["base_user_character_form_id"] = baseUserCharacterFormId;
			Body["union_user_character_form_id"] = unionUserCharacterFormId;
			Body["use_gold"] = useGold;
			// The session id is read once, when the constructor runs, not when the request goes
			// out.
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string baseUserCharacterFormId, string unionUserCharacterFormId, string useGold, RequestOption[] options)
		{
			CipherHttpRequest.send(new CharacterBreakLimitRequest(baseUserCharacterFormId, unionUserCharacterFormId, useGold), target, options);
		}
	}
}
