using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the multi battle end battle request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class MultiBattleEndBattleListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnMultiBattleEndBattle(MultiBattleEndBattleResponse response);
			void OnMultiBattleEndBattleFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public MultiBattleEndBattleListener(IEventListener listener) {
			this.listener = listener;
			Response = new MultiBattleEndBattleResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMultiBattleEndBattle(Response as MultiBattleEndBattleResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnMultiBattleEndBattleFailed(errorCode);
			}
		}
	}
}
