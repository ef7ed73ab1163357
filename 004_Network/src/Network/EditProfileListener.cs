using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the edit profile request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class EditProfileListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnEditProfile(EditProfileResponse response);
			void OnEditProfileFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public EditProfileListener(IEventListener listener) {
			this.listener = listener;
			Response = new EditProfileResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnEditProfile(Response as EditProfileResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnEditProfileFailed(errorCode);
			}
		}
	}
}
