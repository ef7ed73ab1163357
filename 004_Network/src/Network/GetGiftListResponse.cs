/*
 * Turns each entry of the gift reply into a Gift model and reads the expired-delete flag, with 0
 * as its default.
 */
using ModelsUtil;
using System.Collections.Generic;
using UnityEngine;
using Utils;

namespace Network
{
	public class GetGiftListResponse : ResponseBase
	{
		public List<Model.User.Gift> GiftList;
		public long ExpiredDeleteFlg;

		public GetGiftListResponse() { }

		#region HttpRequest
		public override void success(HttpRequestCompleteCallback complete, Network.DefaultHttpRequest.DefaultField field, Dictionary<string, object> response)
		{
			GiftList = new List<Model.User.Gift>();
			// The indexer is used here, so the reply must contain "gift" as a list; otherwise this
			// throws before complete is called.
			foreach (object obj in response["gift"] as List<object>)
			{
				Model.User.Gift gift = new Model.User.Gift(obj as Dictionary<string, object>);
				GiftList.Add(gift);
			}
			ExpiredDeleteFlg = ModelsHelper.OptionallyGetValue<long>(response, "expired_delete_flg", 0L, true);
			complete();
		}
		#endregion
	}
}
