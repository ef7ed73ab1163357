using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena get old ranking list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaGetOldRankingListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaGetOldRankingList(ArenaGetOldRankingListResponse response);
			void OnArenaGetOldRankingListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaGetOldRankingListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaGetOldRankingListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetOldRankingList(Response as ArenaGetOldRankingListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetOldRankingListFailed(errorCode);
			}
		}
	}
}
