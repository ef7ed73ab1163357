using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the barter enter request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class BarterEnterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBarterEnter(BarterEnterResponse response);
			void OnBarterEnterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public BarterEnterListener(IEventListener listener) {
			this.listener = listener;
			Response = new BarterEnterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBarterEnter(Response as BarterEnterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBarterEnterFailed(errorCode);
			}
		}
	}
}
