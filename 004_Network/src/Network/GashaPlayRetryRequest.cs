/*
 * Builds a gasha/playRetry call from a gasha id, a ticket flag and a source type, all strings,
 * plus the session id, and sends it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class GashaPlayRetryRequest : ContainerHttpRequest
{
    public GashaPlayRetryRequest(string gashaId, string ticketFlg, string fromType) : base(GameConfig.Game_Server_Url + "/gasha/playRetry")
	{
		Body["gasha_id"] = (object)gashaId;
		Body["ticket_flg"] = (object)ticketFlg;
		Body["from_type"] = (object)fromType;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	/// <summary>
	/// The arguments are forwarded by position to the constructor.
	/// </summary>
	public static void send(DefaultHttpRequest.IEventListener target, string gashaId, string ticketFlg, string fromType, RequestOption[] options)
	{
		GashaPlayRetryRequest request = new GashaPlayRetryRequest(gashaId, ticketFlg, fromType);
		CipherHttpRequest.send(request, target, options);
	}
}

}
