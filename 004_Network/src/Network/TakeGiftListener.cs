using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the take gift request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class TakeGiftListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnTakeGift(TakeGiftResponse response);
			void OnTakeGiftFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public TakeGiftListener(IEventListener listener) {
			this.listener = listener;
			Response = new TakeGiftResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTakeGift(Response as TakeGiftResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTakeGiftFailed(errorCode);
			}
		}
	}
}
