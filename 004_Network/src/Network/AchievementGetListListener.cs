using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the achievement get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class AchievementGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnAchievementGetList(AchievementGetListResponse response);
			void OnAchievementGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public AchievementGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new AchievementGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnAchievementGetList(Response as AchievementGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnAchievementGetListFailed(errorCode);
			}
		}
	}
}
