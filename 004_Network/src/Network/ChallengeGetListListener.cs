using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the challenge list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ChallengeGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnChallengeGetList(ChallengeGetListResponse response);
			void OnChallengeGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ChallengeGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ChallengeGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengeGetList(Response as ChallengeGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengeGetListFailed(errorCode);
			}
		}
	}
}
