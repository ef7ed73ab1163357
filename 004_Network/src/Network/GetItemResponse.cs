/*
 * Merges the reply's item list into the shared user data and then signals completion.
 */
using ModelsUtil;
#pragma warning disable 0414
#pragma warning restore 0114
using Network;
using System.Collections.Generic;
using Utils;

namespace Network
{
	public class GetItemResponse : ResponseBase
	{
		public GetItemResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			// Without an "item" key the merge is skipped and the user data is left untouched.
			if (response.ContainsKey("item") == true)
			{
				ModelUtilsExtensionMethodsAtGeneratedCode.MergeItemByMove(gv.Instance.UserData, ModelUserMethods.ParseToItemList("item", response));
			}

			complete();
		}
		#endregion
	}
}
