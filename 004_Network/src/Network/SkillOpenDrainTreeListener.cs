using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the skill open drain tree request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SkillOpenDrainTreeListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSkillOpenDrainTree(SkillOpenDrainTreeResponse response);
			void OnSkillOpenDrainTreeFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public SkillOpenDrainTreeListener(IEventListener listener) {
			this.listener = listener;
			Response = new SkillOpenDrainTreeResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSkillOpenDrainTree(Response as SkillOpenDrainTreeResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSkillOpenDrainTreeFailed(errorCode);
			}
		}
	}
}
