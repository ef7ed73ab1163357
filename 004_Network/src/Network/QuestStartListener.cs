using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the quest start request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class QuestStartListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnQuestStart(QuestStartResponse response);
			void OnQuestStartFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public QuestStartListener(IEventListener listener) {
			this.listener = listener;
			Response = new QuestStartResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestStart(Response as QuestStartResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnQuestStartFailed(errorCode);
			}
		}
	}
}
