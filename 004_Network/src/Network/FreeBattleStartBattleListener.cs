/*
 * Hands the result of the free battle start call to an IEventListener. Response is preset to a
 * FreeBattleStartBattleResponse in the constructor; success passes it on, and error passes only
 * the code.
 */
using UnityLibs.Network;

namespace Network
{
public class FreeBattleStartBattleListener : DefaultRequestListener
{
    public interface IEventListener
    {
        void OnFreeBattleStartBattle(FreeBattleStartBattleResponse response);
        void OnFreeBattleStartBattleFailed(string errorCode);
    }

	public FreeBattleStartBattleListener(IEventListener listener) : base()
	{
		this.listener = listener;
		this.Response = new FreeBattleStartBattleResponse();
	}

	override protected void success()
	{
		// Calls are dropped once the listener is reported destroyed.
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnFreeBattleStartBattle(this.Response as FreeBattleStartBattleResponse);
		}
	}

	override protected void error(string errorCode)
	{
		if(false == Utils.Methods.IsDestroyedObject(listener))
		{
			listener.OnFreeBattleStartBattleFailed(errorCode);
		}
	}
	
	private IEventListener listener;
}

}
