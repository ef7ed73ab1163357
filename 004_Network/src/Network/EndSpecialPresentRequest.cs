/*
 * Fills the special present end post body with the item id, count, character id and success flag
 * strings as given, plus the session id, and sends it through the cipher sender.
 */
using UnityLibs.Network;

namespace Network
{
	/// <summary>
	/// The special present end request: posts /hearty/endSpecialPresent with the fields below and the session id.
	/// </summary>
	public class EndSpecialPresentRequest : ContainerHttpRequest
	{
		public EndSpecialPresentRequest(string itemId, string itemCount, string userCharacterId, string successFlg) : base(GameConfig.Game_Server_Url + "/hearty/endSpecialPresent")
		{
			Body["item_id"] = itemId;
			Body["item_count"] = itemCount;
			Body["user_character_id"] = userCharacterId;
			Body["success_flg"] = successFlg;
			Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
		}

		/// <summary>
		/// Builds the request from the same strings and hands it, with target and options, to
		/// CipherHttpRequest.send.
		/// </summary>
		public static void send(DefaultHttpRequest.IEventListener target, string itemId, string itemCount, string userCharacterId, string successFlg, RequestOption[] options)
		{
			CipherHttpRequest.send(new EndSpecialPresentRequest(itemId, itemCount, userCharacterId, successFlg), target, options);
		}
	}
}
