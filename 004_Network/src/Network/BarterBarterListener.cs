using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the barter barter request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class BarterBarterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBarterBarter(BarterBarterResponse response);
			void OnBarterBarterFailed(string errorCode, BarterBarterResponse response);
		}
		private IEventListener listener { get; set; }

		public BarterBarterListener(IEventListener listener) {
			this.listener = listener;
			Response = new BarterBarterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBarterBarter(Response as BarterBarterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBarterBarterFailed(errorCode, Response as BarterBarterResponse);
			}
		}
	}
}
