/*
 * On success, parses the "parameter" entry into a parameter list and passes it to
 * OptionallySetParameterList on the shared user data, then calls complete.
 */
namespace Network
{
	using System.Collections.Generic;
	using ModelsUtil;
	using UnityEngine;
	
	public class TitleSelectResponse: ResponseBase
	{
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<global::gv>.Instance.UserData.OptionallySetParameterList(Utils.ModelUserMethods.ParseToParameterList("parameter", response));
			complete();
		}
	}
}
