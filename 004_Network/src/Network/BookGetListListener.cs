using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the book get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class BookGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBookGetList(BookGetListResponse response);
			void OnBookGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public BookGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new BookGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBookGetList(Response as BookGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBookGetListFailed(errorCode);
			}
		}
	}
}
