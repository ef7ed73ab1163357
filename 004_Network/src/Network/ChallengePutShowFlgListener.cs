using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the challenge shown-flag request to the listener that asked for it,
	/// unless that listener has been destroyed.
	/// </summary>
	public class ChallengePutShowFlgListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnChallengePutShowFlg(ChallengePutShowFlgResponse response);
			void OnChallengePutShowFlgFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ChallengePutShowFlgListener(IEventListener listener) {
			this.listener = listener;
			Response = new ChallengePutShowFlgResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengePutShowFlg(Response as ChallengePutShowFlgResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengePutShowFlgFailed(errorCode);
			}
		}
	}
}
