using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get old ranking list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetOldRankingListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetOldRankingList(GetOldRankingListResponse response);
			void OnGetOldRankingListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetOldRankingListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetOldRankingListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetOldRankingList(Response as GetOldRankingListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetOldRankingListFailed(errorCode);
			}
		}
	}
}
