/*
 * Builds a party/changeHideStatus call carrying a party id, three hide flags as strings and the
 * session id, then sends it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class ChangeHideStatusRequest : ContainerHttpRequest
{
    /// <summary>
    /// Every value is stored even when null, so all five keys are always present in the body.
    /// </summary>
    public ChangeHideStatusRequest(string userPartyId, string partyMenberHideFlg, string userNameHideFlg, string userRankHideFlg) : base(GameConfig.Game_Server_Url + "/party/changeHideStatus")
	{
		Body["user_party_id"] = (object)userPartyId;
		Body["party_menber_hide_flg"] = (object)partyMenberHideFlg;
		Body["user_name_hide_flg"] = (object)userNameHideFlg;
		Body["user_rank_hide_flg"] = (object)userRankHideFlg;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	/// <summary>
	/// The flags are passed by position in the same order as the constructor, so swapping two of
	/// them still compiles.
	/// </summary>
	public static void send(DefaultHttpRequest.IEventListener target, string userPartyId, string partyMenberHideFlg, string userNameHideFlg, string userRankHideFlg, RequestOption[] options)
	{
		ChangeHideStatusRequest request = new ChangeHideStatusRequest(userPartyId, partyMenberHideFlg, userNameHideFlg, userRankHideFlg);
		CipherHttpRequest.send(request, target, options);
	}
}

}
