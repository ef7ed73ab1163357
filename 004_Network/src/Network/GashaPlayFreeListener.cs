using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the gasha play free request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GashaPlayFreeListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGashaPlayFree(GashaPlayFreeResponse response);
			void OnGashaPlayFreeFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GashaPlayFreeListener(IEventListener listener) {
			this.listener = listener;
			Response = new GashaPlayFreeResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaPlayFree(Response as GashaPlayFreeResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaPlayFreeFailed(errorCode);
			}
		}
	}
}
