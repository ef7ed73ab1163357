/*
 * Hands the entire reply dictionary to the user detail factory, keeps the resulting model in
 * UserDetailData, and then signals completion.
 */
using ModelsUtil;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Network
{
	public class GetUserDetailResponse : ResponseBase
	{
		public Model.UserDetail UserDetailData;

		public GetUserDetailResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			UserDetailData = Model.UserDetail.createUserDetail(response);
			complete();
		}
		#endregion
	}
}
