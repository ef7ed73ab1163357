/*
 * Delivers the result of the free battle end call. The constructor keeps the listener and presets
 * Response with a FreeBattleEndBattleResponse; success passes that object on, and error passes
 * only the code.
 */
using UnityLibs.Network;

namespace Network
{
public class FreeBattleEndBattleListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnFreeBattleEndBattle(FreeBattleEndBattleResponse response);
        void OnFreeBattleEndBattleFailed(string errorCode);
    }

	public FreeBattleEndBattleListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new FreeBattleEndBattleResponse();
	}

	override protected void success()
	{
		// A listener reported destroyed receives neither callback.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnFreeBattleEndBattle(this.Response as FreeBattleEndBattleResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnFreeBattleEndBattleFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
