/*
 * Routes the result of the quest ranking reward call. The constructor keeps the listener and
 * presets Response with a TakeQuestRankingRewardResponse; success passes it on, and error passes
 * only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class TakeQuestRankingRewardListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnTakeQuestRankingReward(TakeQuestRankingRewardResponse response);
        void OnTakeQuestRankingRewardFailed(string errorCode);
    }

	public TakeQuestRankingRewardListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new TakeQuestRankingRewardResponse();
	}

	override protected void success()
	{
		// Both paths are skipped when the listener is reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnTakeQuestRankingReward(this.Response as TakeQuestRankingRewardResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnTakeQuestRankingRewardFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
