/*
 * Copies the response's "parameter" entry into the shared user data through
 * OptionallySetParameterList, then signals completion, on both the success and the error callback.
 */
using System.Collections.Generic;
using Model;
using Utils;

namespace Network
{
	public class ArenaBattleStartResponse : ResponseBase
	{
		/// <summary>
		/// Success the specified complete and response.
		/// </summary>
		/// <param name="complete">Complete.</param>
		/// <param name="response">Response.</param>
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData
				.OptionallySetParameterList(ModelUserMethods.ParseToParameterList("parameter", response));
			complete();
		}
		/// <summary>
		/// The error path does the same parameter update as success, so parameters that come back
		/// with an error response also reach the user data before complete is called.
		/// </summary>
		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UniqueComponent<gv>.Instance.UserData
				.OptionallySetParameterList(ModelUserMethods.ParseToParameterList("parameter", response));
			complete();
		}
	}
}
