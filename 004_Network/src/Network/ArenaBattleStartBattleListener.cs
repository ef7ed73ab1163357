using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena battle start battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaBattleStartBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaBattleStartBattle(ArenaBattleStartBattleResponse response);
			void OnArenaBattleStartBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaBattleStartBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaBattleStartBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleStartBattle(Response as ArenaBattleStartBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleStartBattleFailed(errorCode);
			}
		}
	}
}
