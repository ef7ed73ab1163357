using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena battle end battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaBattleEndBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaBattleEndBattle(ArenaBattleEndBattleResponse response);
			void OnArenaBattleEndBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaBattleEndBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaBattleEndBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleEndBattle(Response as ArenaBattleEndBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleEndBattleFailed(errorCode);
			}
		}
	}
}
