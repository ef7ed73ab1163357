/*
 * Builds a login bonus model from the whole reply and records the server date. The error path
 * records the date too, so callers can read ServerDate after a failed request, while
 * LoginBonusInfo is assigned only on success.
 */
using ModelsUtil;
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using Utils;
using UnityEngine;

namespace Network
{
	public class GetLoginBonusResponse : ResponseBase
	{
		public Model.LoginBonus LoginBonusInfo;
		public string ServerDate;

		public GetLoginBonusResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			LoginBonusInfo = Model.LoginBonus.createLoginBonus(response);
			ServerDate = ModelsHelper.OptionallyGetValue<string>(response, "server_date", string.Empty, true);
			complete();
		}

		public override void error(HttpRequestCompleteCallback complete, string errorCode, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			ServerDate = ModelsHelper.OptionallyGetValue<string>(response, "server_date", string.Empty, true);
			complete();
		}
		#endregion
	}
}
