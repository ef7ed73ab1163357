using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the player select request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class PlayerSelectListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnPlayerSelect(PlayerSelectResponse response);
			void OnPlayerSelectFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public PlayerSelectListener(IEventListener listener) {
			this.listener = listener;
			Response = new PlayerSelectResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnPlayerSelect(Response as PlayerSelectResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnPlayerSelectFailed(errorCode);
			}
		}
	}
}
