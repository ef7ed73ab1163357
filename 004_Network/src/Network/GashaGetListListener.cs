using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the gasha get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GashaGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGashaGetList(GashaGetListResponse response);
			void OnGashaGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GashaGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new GashaGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaGetList(Response as GashaGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGashaGetListFailed(errorCode);
			}
		}
	}
}
