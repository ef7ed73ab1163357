/*
 * Passes the result of a challenge reward call to an IEventListener. The constructor sets Response
 * to a new ChallengeTakeRewardResponse so success can hand that object over, and error hands over
 * only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class ChallengeTakeRewardListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnChallengeTakeReward(ChallengeTakeRewardResponse response);
        void OnChallengeTakeRewardFailed(string errorCode);
    }

	public ChallengeTakeRewardListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new ChallengeTakeRewardResponse();
	}

	override protected void success()
	{
		// This guard keeps callbacks off a listener reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengeTakeReward(this.Response as ChallengeTakeRewardResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnChallengeTakeRewardFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
