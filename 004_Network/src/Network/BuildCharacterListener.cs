using System;

namespace Network
{
	/// <summary>
	/// Hands the reply of the build character request to the listener that asked for it, unless that
	/// listener has been destroyed.
	/// </summary>
	public class BuildCharacterListener : DefaultRequestListener
	{
		public interface IEventListener
		{
			void OnBuildCharacter(BuildCharacterResponse response);
			void OnBuildCharacterFailed(string errorCode);
		}
		private IEventListener listener { get; set; }

		public BuildCharacterListener(IEventListener listener) {
			this.listener = listener;
			Response = new BuildCharacterResponse();
		}

		protected override void success() {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBuildCharacter(Response as BuildCharacterResponse);
			}
		}

		protected override void error(string errorCode) {
			if (!Utils.Methods.IsDestroyedObject(listener)) {
				listener.OnBuildCharacterFailed(errorCode);
			}
		}
	}
}
