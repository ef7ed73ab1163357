using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get gift list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetGiftListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetGiftList(GetGiftListResponse response);
			void OnGetGiftListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetGiftListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetGiftListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetGiftList(Response as GetGiftListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetGiftListFailed(errorCode);
			}
		}
	}
}
