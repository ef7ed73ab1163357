using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the tutorial take provision request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class TutorialTakeProvisionListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnTutorialTakeProvision(TutorialTakeProvisionResponse response);
			void OnTutorialTakeProvisionFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public TutorialTakeProvisionListener(IEventListener listener) {
			this.listener = listener;
			Response = new TutorialTakeProvisionResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTutorialTakeProvision(Response as TutorialTakeProvisionResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnTutorialTakeProvisionFailed(errorCode);
			}
		}
	}
}
