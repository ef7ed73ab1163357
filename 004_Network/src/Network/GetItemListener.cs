using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get item request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetItemListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetItem(GetItemResponse response);
			void OnGetItemFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetItemListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetItemResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetItem(Response as GetItemResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetItemFailed(errorCode);
			}
		}
	}
}
