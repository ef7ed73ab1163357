using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena get history data request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaGetHistoryDataListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaGetHistoryData(ArenaGetHistoryDataResponse response);
			void OnArenaGetHistoryDataFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaGetHistoryDataListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaGetHistoryDataResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetHistoryData(Response as ArenaGetHistoryDataResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetHistoryDataFailed(errorCode);
			}
		}
	}
}
