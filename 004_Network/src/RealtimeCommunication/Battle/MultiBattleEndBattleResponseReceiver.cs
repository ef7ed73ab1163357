/*
 * Adapts the server's end-of-battle reply to an IEndMultiBattleListener. It calls OnSucceeded or
 * OnFailed and then OnEndProcess, and does nothing if the listener is already destroyed.
 */
using Network;
using Utils.IsDestroyedObject;

namespace RealtimeCommunication.Battle
{
	internal class MultiBattleEndBattleResponseReceiver : MultiBattleEndBattleListener.IEventListener
	{
		private IEndMultiBattleListener Listener;

		public MultiBattleEndBattleResponseReceiver(IEndMultiBattleListener Listener)
		{
			this.Listener = Listener;
		}

		void MultiBattleEndBattleListener.IEventListener.OnMultiBattleEndBattle(MultiBattleEndBattleResponse Response)
		{
			if (!Listener.IsDestroyedObject())
			{
				Listener.OnSucceeded(Response);
				Listener.OnEndProcess();
			}
		}

		void MultiBattleEndBattleListener.IEventListener.OnMultiBattleEndBattleFailed(string ResultCode)
		{
			if (!Listener.IsDestroyedObject())
			{
				Listener.OnFailed(ResultCode);
				Listener.OnEndProcess();
			}
		}
	}
}
