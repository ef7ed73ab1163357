using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the select party character request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SelectPartyCharacterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSelectPartyCharacter(SelectPartyCharacterResponse response);
			void OnSelectPartyCharacterFailed(string errorCode, SelectPartyCharacterResponse response);
		}
		private IEventListener listener { get; set; }

		public SelectPartyCharacterListener(IEventListener listener) {
			this.listener = listener;
			Response = new SelectPartyCharacterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectPartyCharacter(Response as SelectPartyCharacterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectPartyCharacterFailed(errorCode, Response as SelectPartyCharacterResponse);
			}
		}
	}
}
