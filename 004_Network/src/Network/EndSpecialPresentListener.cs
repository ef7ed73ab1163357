using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the special present end request to the listener that asked for it, unless
	/// that listener has been destroyed.
	/// </summary>
	public class EndSpecialPresentListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnEndSpecialPresent(EndSpecialPresentResponse response);
			void OnEndSpecialPresentFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public EndSpecialPresentListener(IEventListener listener) {
			this.listener = listener;
			Response = new EndSpecialPresentResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnEndSpecialPresent(Response as EndSpecialPresentResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnEndSpecialPresentFailed(errorCode);
			}
		}
	}
}
