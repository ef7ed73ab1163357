using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the title get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class TitleGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnTitleGetList(TitleGetListResponse response);
			void OnTitleGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public TitleGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new TitleGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTitleGetList(Response as TitleGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTitleGetListFailed(errorCode);
			}
		}
	}
}
