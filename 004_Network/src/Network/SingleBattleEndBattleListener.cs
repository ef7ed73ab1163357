using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the single battle end battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SingleBattleEndBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSingleBattleEndBattle(SingleBattleEndBattleResponse response);
			void OnSingleBattleEndBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public SingleBattleEndBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new SingleBattleEndBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSingleBattleEndBattle(Response as SingleBattleEndBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSingleBattleEndBattleFailed(errorCode);
			}
		}
	}
}
