using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the quest ranking take reward request to the listener that asked for it,
	/// unless that listener has been destroyed.
	/// </summary>
	public class TakeQuestRankingRewardListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnTakeQuestRankingReward(TakeQuestRankingRewardResponse response);
			void OnTakeQuestRankingRewardFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public TakeQuestRankingRewardListener(IEventListener listener) {
			this.listener = listener;
			Response = new TakeQuestRankingRewardResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTakeQuestRankingReward(Response as TakeQuestRankingRewardResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTakeQuestRankingRewardFailed(errorCode);
			}
		}
	}
}
