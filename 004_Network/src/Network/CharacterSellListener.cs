using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the character sell request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class CharacterSellListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnCharacterSell(CharacterSellResponse response);
			void OnCharacterSellFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public CharacterSellListener(IEventListener listener) {
			this.listener = listener;
			Response = new CharacterSellResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCharacterSell(Response as CharacterSellResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnCharacterSellFailed(errorCode);
			}
		}
	}
}
