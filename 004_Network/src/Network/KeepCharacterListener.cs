using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the keep character request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class KeepCharacterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnKeepCharacter(KeepCharacterResponse response);
			void OnKeepCharacterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public KeepCharacterListener(IEventListener listener) {
			this.listener = listener;
			Response = new KeepCharacterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnKeepCharacter(Response as KeepCharacterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnKeepCharacterFailed(errorCode);
			}
		}
	}
}
