/*
 * Reads the reply's "equipment" entry as an equipment list, passes it to the optional setter on
 * the shared user data, and then signals completion.
 */
using ModelsUtil;
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Network
{
	public class GetEquipmentResponse : ResponseBase
	{
		public GetEquipmentResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			//装備しているアイテムの情報取得は必ず返却のため、セットしてください
			ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetEquipmentList(gv.Instance.UserData, ModelUserMethods.ParseToEquipmentList("equipment", response));

			complete();
		}
		#endregion
	}
}
