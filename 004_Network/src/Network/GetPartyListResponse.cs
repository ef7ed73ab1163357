/*
 * Parses the reply's "party" entry into a party list and passes it to the optional setter on the
 * shared user data before signalling completion.
 */
using ModelsUtil;
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class GetPartyListResponse : ResponseBase
	{
		public GetPartyListResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			//パーティ情報一括取得で利用
			ModelUtilsExtensionMethodsAtGeneratedCode.OptionallySetPartyList(gv.Instance.UserData, ModelUserMethods.ParseToPartyList("party", response));
			
			complete();
		}
		#endregion
	}
}
