using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the gasha charge friend point request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GashaChargeFriendPointListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGashaChargeFriendPoint(GashaChargeFriendPointResponse response);
			void OnGashaChargeFriendPointFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GashaChargeFriendPointListener(IEventListener listener) {
			this.listener = listener;
			Response = new GashaChargeFriendPointResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaChargeFriendPoint(Response as GashaChargeFriendPointResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaChargeFriendPointFailed(errorCode);
			}
		}
	}
}
