using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the character break limit request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class CharacterBreakLimitListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCharacterBreakLimit(CharacterBreakLimitResponse response);
			void OnCharacterBreakLimitFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public CharacterBreakLimitListener(IEventListener listener) {
			this.listener = listener;
			Response = new CharacterBreakLimitResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCharacterBreakLimit(Response as CharacterBreakLimitResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCharacterBreakLimitFailed(errorCode);
			}
		}
	}
}
