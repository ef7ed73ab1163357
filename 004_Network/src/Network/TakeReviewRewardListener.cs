/*
 * Passes the result of the review reward call to an IEventListener. Response is preset to a
 * TakeReviewRewardResponse; success hands it over, and error hands over only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class TakeReviewRewardListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnTakeReviewReward(TakeReviewRewardResponse response);
        void OnTakeReviewRewardFailed(string errorCode);
    }

	public TakeReviewRewardListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new TakeReviewRewardResponse();
	}

	override protected void success()
	{
		// This is skipped for a listener reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnTakeReviewReward(this.Response as TakeReviewRewardResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnTakeReviewRewardFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
