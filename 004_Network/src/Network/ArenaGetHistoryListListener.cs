using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena get history list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaGetHistoryListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaGetHistoryList(ArenaGetHistoryListResponse response);
			void OnArenaGetHistoryListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaGetHistoryListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaGetHistoryListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetHistoryList(Response as ArenaGetHistoryListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetHistoryListFailed(errorCode);
			}
		}
	}
}
