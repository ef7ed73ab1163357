/*
 * Applies the equipment list from a keep reply to the user data. On success the list is merged
 * into the existing equipment. On error the list from the error reply is passed to the optional
 * setter instead, so a failure still updates equipment from its reply before the completion
 * callback runs.
 */
using ModelsUtil;
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class KeepEquipmentResponse : ResponseBase
	{
		public KeepEquipmentResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ModelUtilsExtensionMethodsAtGeneratedCode.MergeEquipmentByMove(gv.Instance.UserData, ModelUserMethods.ParseToEquipmentList("equipment", response));
			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetEquipmentList(gv.Instance.UserData, ModelUserMethods.ParseToEquipmentList("equipment", response));
			complete();
		}
		#endregion
	}
}
