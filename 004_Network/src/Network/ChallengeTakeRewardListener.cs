using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the challenge take reward request to the listener that asked for it,
	/// unless that listener has been destroyed.
	/// </summary>
	public class ChallengeTakeRewardListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnChallengeTakeReward(ChallengeTakeRewardResponse response);
			void OnChallengeTakeRewardFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ChallengeTakeRewardListener(IEventListener listener) {
			this.listener = listener;
			Response = new ChallengeTakeRewardResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengeTakeReward(Response as ChallengeTakeRewardResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnChallengeTakeRewardFailed(errorCode);
			}
		}
	}
}
