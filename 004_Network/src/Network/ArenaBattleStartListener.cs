using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the arena battle start request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class ArenaBattleStartListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnArenaBattleStart(ArenaBattleStartResponse response);
			void OnArenaBattleStartFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public ArenaBattleStartListener(IEventListener listener) {
			this.listener = listener;
			Response = new ArenaBattleStartResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleStart(Response as ArenaBattleStartResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnArenaBattleStartFailed(errorCode);
			}
		}
	}
}
