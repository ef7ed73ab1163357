using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the achievement take reward request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class AchievementTakeRewardListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnAchievementTakeReward(AchievementTakeRewardResponse response);
			void OnAchievementTakeRewardFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public AchievementTakeRewardListener(IEventListener listener) {
			this.listener = listener;
			Response = new AchievementTakeRewardResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnAchievementTakeReward(Response as AchievementTakeRewardResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnAchievementTakeRewardFailed(errorCode);
			}
		}
	}
}
