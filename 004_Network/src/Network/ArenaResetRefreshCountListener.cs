using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena reset refresh count request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaResetRefreshCountListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaResetRefreshCount(ArenaResetRefreshCountResponse response);
			void OnArenaResetRefreshCountFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaResetRefreshCountListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaResetRefreshCountResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaResetRefreshCount(Response as ArenaResetRefreshCountResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaResetRefreshCountFailed(errorCode);
			}
		}
	}
}
