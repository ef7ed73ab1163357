using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the gasha play request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GashaPlayListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGashaPlay(GashaPlayResponse response);
			void OnGashaPlayFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GashaPlayListener(IEventListener listener) {
			this.listener = listener;
			Response = new GashaPlayResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaPlay(Response as GashaPlayResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaPlayFailed(errorCode);
			}
		}
	}
}
