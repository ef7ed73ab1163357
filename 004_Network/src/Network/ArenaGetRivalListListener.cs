using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena get rival list request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaGetRivalListListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaGetRivalList(ArenaGetRivalListResponse response);
			void OnArenaGetRivalListFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaGetRivalListListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaGetRivalListResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetRivalList(Response as ArenaGetRivalListResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaGetRivalListFailed(errorCode);
			}
		}
	}
}
