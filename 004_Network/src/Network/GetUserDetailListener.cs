using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the get user detail request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class GetUserDetailListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnGetUserDetail(GetUserDetailResponse response);
			void OnGetUserDetailFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public GetUserDetailListener(IEventListener listener) {
			this.listener = listener;
			Response = new GetUserDetailResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetUserDetail(Response as GetUserDetailResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnGetUserDetailFailed(errorCode);
			}
		}
	}
}
