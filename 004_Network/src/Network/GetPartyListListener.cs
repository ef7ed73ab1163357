using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get party list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetPartyListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetPartyList(GetPartyListResponse response);
			void OnGetPartyListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetPartyListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetPartyListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetPartyList(Response as GetPartyListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetPartyListFailed(errorCode);
			}
		}
	}
}
