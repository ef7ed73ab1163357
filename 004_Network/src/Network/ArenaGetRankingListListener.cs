using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena get ranking list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaGetRankingListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaGetRankingList(ArenaGetRankingListResponse response);
			void OnArenaGetRankingListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaGetRankingListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaGetRankingListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetRankingList(Response as ArenaGetRankingListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetRankingListFailed(errorCode);
			}
		}
	}
}
