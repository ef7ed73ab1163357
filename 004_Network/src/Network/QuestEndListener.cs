using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the quest end request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class QuestEndListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnQuestEnd(QuestEndResponse response);
			void OnQuestEndFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public QuestEndListener(IEventListener listener) {
			this.listener = listener;
			Response = new QuestEndResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestEnd(Response as QuestEndResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestEndFailed(errorCode);
			}
		}
	}
}
