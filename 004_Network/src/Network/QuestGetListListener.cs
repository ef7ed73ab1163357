using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the quest get list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class QuestGetListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnQuestGetList(QuestGetListResponse response);
			void OnQuestGetListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public QuestGetListListener(IEventListener listener) {
			this.listener = listener;
			Response = new QuestGetListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestGetList(Response as QuestGetListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestGetListFailed(errorCode);
			}
		}
	}
}
