/*
 * Relays the outcome of a challenge list call to an IEventListener. The constructor stores the
 * listener and sets Response to a new ChallengeGetListResponse, and success or error passes the
 * outcome on.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengeGetListListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnChallengeGetList(ChallengeGetListResponse response);
        void OnChallengeGetListFailed(string errorCode);
    }

	public ChallengeGetListListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new ChallengeGetListResponse();
	}

	override protected void success()
	{
		// Callbacks are skipped when the listener is reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengeGetList(this.Response as ChallengeGetListResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengeGetListFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
