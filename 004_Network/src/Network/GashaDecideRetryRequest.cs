/*
 * Builds a gasha/decideRetry call that names one retry history id along with the session id; send
 * builds the call and dispatches it through CipherHttpRequest.
 */
using UnityLibs.Network;

namespace Network
{
public class GashaDecideRetryRequest : ContainerHttpRequest
{
    public GashaDecideRetryRequest(string userRetryGashaHistoryId) : base(GameConfig.Game_Server_Url + "/gasha/decideRetry")
	{
		// The id is sent as given, with no check here.
		Body["user_retry_gasha_history_id"] = (object)userRetryGashaHistoryId;
		Body["session_id"] = UniqueComponent<gv>.Instance.SessionId;
	}

	public static void send(DefaultHttpRequest.IEventListener target, string userRetryGashaHistoryId, RequestOption[] options)
	{
		GashaDecideRetryRequest request = new GashaDecideRetryRequest(userRetryGashaHistoryId);
		CipherHttpRequest.send(request, target, options);
	}
}

}
