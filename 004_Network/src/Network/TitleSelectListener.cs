using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the title select request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class TitleSelectListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnTitleSelect(TitleSelectResponse response);
			void OnTitleSelectFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public TitleSelectListener(IEventListener listener) {
			this.listener = listener;
			Response = new TitleSelectResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTitleSelect(Response as TitleSelectResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTitleSelectFailed(errorCode);
			}
		}
	}
}
