using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the compose character request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ComposeCharacterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnComposeCharacter(ComposeCharacterResponse response);
			void OnComposeCharacterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ComposeCharacterListener(IEventListener listener) {
			this.listener = listener;
			Response = new ComposeCharacterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnComposeCharacter(Response as ComposeCharacterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnComposeCharacterFailed(errorCode);
			}
		}
	}
}
