using RealtimeCommunication.Battle;

namespace Next
{
	/// <summary>
	/// Registers a co-op battle listener with BattleWorks once, and only while its room is
	/// entered; removing is safe at any time.
	/// </summary>
	public static class MultiBattleWorksCallbackRegister
	{
		public static void AddCallbackSafe(BattleWorks.IListener listener)
		{
			BattleWorks.Methods.RemoveCallbackTarget(listener);
			if (BattleWorks.Methods.IsConnected())
			{
				BattleWorks.Methods.AddCallbackTarget(listener);
			}
		}

		public static void RemoveCallbackSafe(BattleWorks.IListener listener)
		{
			BattleWorks.Methods.RemoveCallbackTarget(listener);
		}
	}
}
