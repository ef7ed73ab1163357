using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the multi battle start battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class MultiBattleStartBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnMultiBattleStartBattle(MultiBattleStartBattleResponse response);
			void OnMultiBattleStartBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public MultiBattleStartBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new MultiBattleStartBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMultiBattleStartBattle(Response as MultiBattleStartBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMultiBattleStartBattleFailed(errorCode);
			}
		}
	}
}
