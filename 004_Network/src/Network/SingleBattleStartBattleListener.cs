using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the single battle start battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SingleBattleStartBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSingleBattleStartBattle(SingleBattleStartBattleResponse response);
			void OnSingleBattleStartBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public SingleBattleStartBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new SingleBattleStartBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSingleBattleStartBattle(Response as SingleBattleStartBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSingleBattleStartBattleFailed(errorCode);
			}
		}
	}
}
