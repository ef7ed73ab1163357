using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the use item request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class UseItemListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnUseItem(UseItemResponse response);
			void OnUseItemFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public UseItemListener(IEventListener listener) {
			this.listener = listener;
			Response = new UseItemResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnUseItem(Response as UseItemResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnUseItemFailed(errorCode);
			}
		}
	}
}
