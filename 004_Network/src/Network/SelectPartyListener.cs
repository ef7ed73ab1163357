using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the select party request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class SelectPartyListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnSelectParty(SelectPartyResponse response);
			void OnSelectPartyFailed(string errorCode, SelectPartyResponse response);
		}
		private IEventListener listener { get; set; }

		public SelectPartyListener(IEventListener listener) {
			this.listener = listener;
			Response = new SelectPartyResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectParty(Response as SelectPartyResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnSelectPartyFailed(errorCode, Response as SelectPartyResponse);
			}
		}
	}
}
