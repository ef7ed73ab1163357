using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get assistant list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetAssistantListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetAssistantList(GetAssistantListResponse response);
			void OnGetAssistantListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetAssistantListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetAssistantListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetAssistantList(Response as GetAssistantListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetAssistantListFailed(errorCode);
			}
		}
	}
}
