using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena enter request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaEnterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaEnter(ArenaEnterResponse response);
			void OnArenaEnterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaEnterListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaEnterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaEnter(Response as ArenaEnterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaEnterFailed(errorCode);
			}
		}
	}
}
