using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get ranking list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetRankingListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetRankingList(GetRankingListResponse response);
			void OnGetRankingListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetRankingListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetRankingListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetRankingList(Response as GetRankingListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetRankingListFailed(errorCode);
			}
		}
	}
}
