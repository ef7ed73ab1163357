using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the w s get town url request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class WSGetTownUrlListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnWSGetTownUrl(WSGetTownUrlResponse response);
			void OnWSGetTownUrlFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public WSGetTownUrlListener(IEventListener listener) {
			this.listener = listener;
			Response = new WSGetTownUrlResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnWSGetTownUrl(Response as WSGetTownUrlResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnWSGetTownUrlFailed(errorCode);
			}
		}
	}
}
