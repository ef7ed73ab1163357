using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get character request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetCharacterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetCharacter(GetCharacterResponse response);
			void OnGetCharacterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetCharacterListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetCharacterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetCharacter(Response as GetCharacterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetCharacterFailed(errorCode);
			}
		}
	}
}
