using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The character sell request: posts /character/sell with the fields below and the session id.
	/// </summary>
	public class CharacterSellRequest : ContainerHttpRequest
	{
		public CharacterSellRequest(string userCharacterFormList) : base(GameConfig.Game_Server_Url + "/character/sell")
		{
			Body["user_character_form_list"] = userCharacterFormList;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		public static void send(DefaultHttpRequest.IEventListener target, string userCharacterFormList, RequestOption[] options)
		{
			CipherHttpRequest.send(new CharacterSellRequest(userCharacterFormList), target, options);
		}
	}
}
