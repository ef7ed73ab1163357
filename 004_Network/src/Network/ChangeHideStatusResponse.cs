/*
 * Refreshes the arena hide list in the shared user data from the "arena_hide" key of the reply and
 * then calls complete.
 */
using System.Collections.Generic;
using Utils;
using Model;

namespace Network
{
	public class ChangeHideStatusResponse : ResponseBase
	{
        public ChangeHideStatusResponse() : base()
		{
		}

		public override void success(Network.HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetArenaHideList(UniqueComponent<gv>.Instance.UserData, ModelUserMethods.ParseToArenaHideList("arena_hide", response));
			complete();
		}

		/// <summary>
		/// The error path makes the same update as success, so a rejected change still applies
		/// whatever hide list the server sent, and complete is still called.
		/// </summary>
		public override void error(Network.HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetArenaHideList(UniqueComponent<gv>.Instance.UserData, ModelUserMethods.ParseToArenaHideList("arena_hide", response));
			complete();
		}
	}
}
